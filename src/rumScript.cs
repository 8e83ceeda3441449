/*
 * Heals the player by 20 on contact and then removes itself, but only while health is below 100;
 * nothing caps the result, so 90 becomes 110.
 */
using UnityEngine;

public class rumScript : MonoBehaviour {
	// Use this for initialization
	public virtual void  Start () {
	}
	
	// Update is called once per frame
	public virtual void  Update () {
	}
	
	public virtual void  OnCollisionEnter ( Collision col  )   {
		if (col.gameObject.CompareTag("player") && GLvars.charHealth < 100)
		{
			AudioSource.PlayClipAtPoint(Resources.Load("Sounds/rumSound") as AudioClip, transform.position, GLvars.rumVol);
			GLvars.charHealth +=20;
			Destroy(this.gameObject);
		}
	}
	
	public virtual void  Main () {

	}
}
