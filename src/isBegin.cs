/*
 * Each frame, compares GLvars.playerX with this object's x and sets charScript's static left and
 * right flags. Leaving any collision sets left.
 */
using UnityEngine;

[System.Serializable]
public class isBegin : MonoBehaviour {
	
	public isBegin()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (!(GLvars.playerX > base.transform.position.x))
		{
			charScript.left = false;
			charScript.right = true;
		}
		if (GLvars.playerX > base.transform.position.x)
		{
			charScript.left = true;
		}
	}
	
	public virtual void OnCollisionEnter(Collision col)
	{
	}
	
	public virtual void OnCollisionExit(Collision col)
	{
		charScript.left = true;
	}
}
