using UnityEngine;

public class treasureChestScript : MonoBehaviour {
	public AudioClip goldSound;
	public int goldSoundIndex;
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
			// Adds 30 gold and plays the gold sound three times at once for a louder clip.
			GLvars.gold+=30;
			
			Debug.Log("GOldy goldy");
			
			for(goldSoundIndex = 0; goldSoundIndex <3; goldSoundIndex++)
				AudioSource.PlayClipAtPoint(goldSound, transform.position, GLvars.goldVol);
			Destroy(this.gameObject);
		}}
	
	public virtual void  Main () {

	}
}
