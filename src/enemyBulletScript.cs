/*
 * Moves an enemy bullet 0.05 per frame in the direction copied from the static right flag in
 * Start, so the spawner must set that flag just before creating it. Hitting the player plays an
 * ouch sound that matches the gender, takes 10 health and destroys the bullet; entering any
 * trigger also destroys it.
 */
using UnityEngine;

public class enemyBulletScript : MonoBehaviour
{
	public bool moving;
	public float origPos;
	public static bool right;
	public bool realRight;

	public void  Start (){
		moving = true;
		realRight = right;
		origPos = transform.position.x;
	}

	public void  Update (){
		if (!realRight)
			transform.position = new Vector3((transform.position.x - 0.05f), transform.position.y, transform.position.z);
		else
			transform.position = new Vector3((transform.position.x + 0.05f), transform.position.y, transform.position.z);
	}

	public void  OnCollisionEnter ( Collision col  ){
		if (col.gameObject.CompareTag("player"))
		{
			if (GLvars.characterGender == "female")
				AudioSource.PlayClipAtPoint(Resources.Load("Sounds/femaleOuch") as AudioClip, transform.position, GLvars.ouchVol);
			else if (GLvars.characterGender == "male")
				AudioSource.PlayClipAtPoint(Resources.Load("Sounds/maleOuch") as AudioClip, transform.position, GLvars.ouchVol);
			GLvars.charHealth -= 10;
			moving = false;
			Destroy(gameObject);
		}
	}

	public void OnTriggerEnter( Collider col  )
	{
		Destroy(gameObject);
	}
}
