/*
 * Applies a sword hit: while charScript.attack is true, a touched monster loses GLvars.swordDamage
 * health and is pushed GLvars.react units away from the sword. The tag picks where that health
 * lives: monster uses the static testMonsterScript.health, monster1 uses monsterReal, monster3
 * uses monsterReal1 and monster2 uses monsterReal2.
 */
using UnityEngine;

public class swordScript : MonoBehaviour {
	public GUIText monHealth; //or whatever other name you want
	
	// Use this for initialization
	public virtual void  Start () {
	}
	
	// Update is called once per frame
	public virtual void  Update () {
	}
	
	public virtual void  OnCollisionEnter ( Collision col  )   {
		
		//hit monster1//
		if (col.gameObject.CompareTag("monster") && charScript.attack == true)
		{
			// testMonsterScript.health is static, so this hit lowers the one value shared by every
			// monster with that script.
			testMonsterScript.health = (int)(testMonsterScript.health - GLvars.swordDamage);
			Debug.Log("AAAHHHHHHH I got hit! My health is "+testMonsterScript.health);
			// A monster is pushed right when the sword is to its left, and the second test sees
			// the new x so it does not undo the push; at equal x the push goes left.
			if (transform.position.x < col.transform.position.x)
				col.transform.position = new Vector3(col.transform.position.x + GLvars.react, col.transform.position.y,col.transform.position.z);
			
			if (transform.position.x >= col.transform.position.x)
				col.transform.position = new Vector3(col.transform.position.x - GLvars.react, col.transform.position.y,col.transform.position.z);}
		
		if (col.gameObject.CompareTag("monster1") && charScript.attack == true)
		{
			// From here on each hit changes only the struck object's own component.
			monsterReal cycl = (monsterReal)col.gameObject.GetComponent(typeof(monsterReal));
			cycl.health = (int)(cycl.health - GLvars.swordDamage);
			if (transform.position.x < col.transform.position.x)
				col.transform.position = new Vector3(col.transform.position.x + GLvars.react, col.transform.position.y,col.transform.position.z);
			if (transform.position.x >= col.transform.position.x)
				col.transform.position = new Vector3(col.transform.position.x - GLvars.react, col.transform.position.y,col.transform.position.z);}
		//hit monster 3//
		if (col.gameObject.CompareTag("monster3") && charScript.attack == true)
		{
			monsterReal1 cycl = (monsterReal1)col.gameObject.GetComponent(typeof(monsterReal1));
			cycl.health = (int)(cycl.health - GLvars.swordDamage);
			if (transform.position.x < col.transform.position.x)
				col.transform.position = new Vector3(col.transform.position.x + GLvars.react, col.transform.position.y,col.transform.position.z);
			if (transform.position.x >= col.transform.position.x)
				col.transform.position = new Vector3(col.transform.position.x - GLvars.react, col.transform.position.y,col.transform.position.z);}
		
		//hit monster2//
		if (col.gameObject.CompareTag("monster2") && charScript.attack == true)
		{
			monsterReal2 cycl = (monsterReal2)col.gameObject.GetComponent(typeof(monsterReal2));
			cycl.health = (int)(cycl.health - GLvars.swordDamage);
			if (transform.position.x < col.transform.position.x)
				col.transform.position = new Vector3(col.transform.position.x + GLvars.react, col.transform.position.y,col.transform.position.z);
			if (transform.position.x >= col.transform.position.x)
				col.transform.position = new Vector3(col.transform.position.x - GLvars.react, col.transform.position.y,col.transform.position.z);}
	}
	
	public virtual void  Main () {

	}
}
