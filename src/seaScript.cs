using UnityEngine;

/// <summary>
/// Water: any player contact sets health to 0 whatever it was.
/// </summary>
public class seaScript : MonoBehaviour {
	// Use this for initialization
	public virtual void  Start () {
	}
	
	// Update is called once per frame
	public virtual void  Update () {
	}
	
	public virtual void  OnCollisionEnter ( Collision col  )   {
		if (col.gameObject.CompareTag("player"))
		{
			AudioSource.PlayClipAtPoint(Resources.Load("Sounds/waterSound") as AudioClip, 
			                            transform.position, GLvars.waterVol);
			GLvars.charHealth = 0;
		}
	}
	
	public virtual void  Main () {

	}
}
