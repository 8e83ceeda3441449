using UnityEngine;

public class testColliderScript : MonoBehaviour {
	// Use this for initialization
	public virtual void  Start () {
	}
	
	// Update is called once per frame
	public virtual void  Update () {
	}
	
	/// <summary>
	/// Sets a one-way flag; nothing here ever clears it.
	/// </summary>
	public virtual void  OnCollisionEnter ( Collision col  )   {
		if (col.gameObject.CompareTag("player"))
			GLvars.jumpOnBox = true;
	}

	public virtual void  Main () {

	}
}
