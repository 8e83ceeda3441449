/*
 * Keeps the player marked as on land while it touches at least one block with this script. The
 * blocks' triggers set which way the player, or the monsterReal class, may move when they reach
 * one.
 */
using UnityEngine;

public class solidScript : MonoBehaviour {
	/// <summary>
	/// The blocks the player stands on, so that leaving one for the next keeps land set.
	/// </summary>
	public static int grounds;

	// Use this for initialization
	public virtual void  Start () {
	}
	
	// Update is called once per frame
	public virtual void  Update () {
	}
	
	public virtual void  OnCollisionEnter ( Collision col  )   {
		if (col.gameObject.CompareTag("player"))
		{
			grounds++;
			GLvars.land = true;
			Debug.Log("Land is set");
		}
	}
	
	public virtual void  OnCollisionExit ( Collision col  )   {
		if (col.gameObject.CompareTag("player"))
		{
			grounds--;
			// With two blocks touched, leaving one brings the count to 1 and land stays true.
			if (grounds == 0)
				GLvars.land = false;
			Debug.Log("Land is off");}
	}
	
	public virtual void  OnTriggerEnter( Collider col)
	{
		if (col.gameObject.CompareTag("player"))
		{
			if (transform.position.x <= col.transform.position.x)
			{
				charScript.left = false;
				charScript.right = true;
			}
			
			// At equal x both tests pass and left is the one that ends up set.
			if (transform.position.x >= col.transform.position.x)
			{
				charScript.right = false;
				charScript.left = true;
			}
		}
		
		if (col.gameObject.CompareTag("monster") || col.gameObject.CompareTag("monster1") || col.gameObject.CompareTag("monster2"))
		{
			if (transform.position.x <= col.transform.position.x)
			{
				monsterReal.left = true;
				monsterReal.right = false;
			}
			else
			{
				monsterReal.right = true;
				monsterReal.left = false;
			}
		}
	}
	
	public virtual void  OnTriggerExit(Collider col)
	{
		// Exit restores both directions for charScript, whatever collider left.
		charScript.left = true;
		charScript.right = true;
	}
	
	public virtual void  Main () {

	}
}
