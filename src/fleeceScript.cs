/*
 * Acts as a pickup: on touching the player, it plays the fleece sound, sets GLvars.fleeceGot
 * (which makes charScript show the fleece text) and destroys itself.
 */
using UnityEngine;

public class fleeceScript : MonoBehaviour
{
	public void  Start (){
		
	}

	public void  Update (){
	}

	public void  OnCollisionEnter( Collision col  ){
		if (col.gameObject.CompareTag("player"))
		{
			AudioSource.PlayClipAtPoint(Resources.Load("Sounds/fleeceSound") as AudioClip, transform.position, GLvars.fleeceVol);
			GLvars.fleeceGot = true;
			Destroy(gameObject);
		}
	}
}
