using UnityEngine;

public class treasureScript : MonoBehaviour {
	public AudioClip treasureSound;
	// Use this for initialization
	public virtual void  Start () {
	}
	
	// Update is called once per frame
	public virtual void  Update () {
	}
	
	//deletes itself when collided with the player
	public virtual void  OnCollisionEnter ( Collision col  )   {
		if (col.gameObject.CompareTag("player"))
		{
			// Adds 10 gold per pickup.
			GLvars.gold +=10;
			
			Debug.Log("GOldy goldy");
			
			AudioSource.PlayClipAtPoint(treasureSound, transform.position, GLvars.goldVol);
			Destroy(this.gameObject);
		}}
	
	public virtual void  Main () { 

	}
}
