/*
 * Moves a bullet sideways 0.05 units per frame in the direction set when it spawned. Hitting the
 * player costs 15 health, sets GLvars.slow and removes the bullet, and entering any trigger
 * removes it too.
 */
using UnityEngine;

public class sirenBullet : MonoBehaviour {
	public bool moving;
	public float origPos;
	
	public static bool right;
	public bool realRight;
	
	public GameObject blinder;
	
	// Use this for initialization
	public virtual void  Start () {
		moving = true;
		// Copying the shared static here keeps this bullet's heading when a later shot changes the
		// flag.
		realRight = right;
		origPos = transform.position.x;
	}
	
	// Update is called once per frame
	public virtual void  Update () {
		if (realRight == false)
		{
			transform.position = new Vector3(transform.position.x - .05f, transform.position.y,transform.position.z);
		}
		else
		{
			transform.position = new Vector3(transform.position.x + .05f , 
			                                 transform.position.y,transform.position.z);
		}}
	
	public virtual void  OnCollisionEnter ( Collision col  )   {
		if (col.gameObject.CompareTag("player"))
		{
			GLvars.charHealth -=15;
			GLvars.slow = true;
			
			moving = false;
			Destroy(this.gameObject);
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider col  )   {Destroy(this.gameObject);
	}
	
	public virtual void  Main () {

	}
}
