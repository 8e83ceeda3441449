/*
 * On touching an obstacle while charScript.attack is true, it sets GLvars.hookLanded, which
 * charScript turns into a jump toward the hook, and plays the hook sound.
 */
using UnityEngine;

public class hookScript : MonoBehaviour
{
	public void  Start (){
	
	}

	public void  Update (){

	}

	public void  OnCollisionEnter( Collision col  ){
		if (col.gameObject.CompareTag("obstacle") && charScript.attack == true)
		{
			Debug.Log("Yo dawg!");
			GLvars.hookLanded = true;
			AudioSource.PlayClipAtPoint(Resources.Load("Sounds/hookSound") as AudioClip, transform.position, GLvars.hookVol);
		}
	}
}
