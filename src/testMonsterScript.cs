using UnityEngine;

/// <summary>
/// Test enemy whose health is static, so every instance shares one value.
/// </summary>
public class testMonsterScript : MonoBehaviour {
	public bool hit;
	public GameObject sword;
	public GameObject gun;
	public GameObject hook;
	public GameObject treasure;
	public bool attack;
	
	//for moving left and right//
	public static bool left;
	public static bool right;
	//for the health//	
	public Sprite[] healthOp;
	public GameObject healthBar;
	
	/// <summary>
	/// Static health is reset to 50 by each instance's Start.
	/// </summary>
	public static int health;
	
	public float currTime;
	public float initTime;
	public GameObject bullet;	
	public int healthIndex;
	
	// Use this for initialization
	public virtual void  Start () {
		healthIndex = 0;
		hit = false;
		health= 50;
		attack= false; 
		left=true; 
		right=true;
		initTime = Time.time;
		currTime = Time.time;	
	}
	
	// Update is called once per frame
	public virtual void  Update () {
		// Dies below 10 rather than at 0, so a 5-damage hit at 10 leaves it alive at 5.
		if (health<10)
		{
			Debug.Log("Well I got here");
			Instantiate(treasure, new Vector3(transform.position.x, transform.position.y, -0.4f), Quaternion.identity);
			Debug.Log("Well damn I'm dead");
			
			AudioSource.PlayClipAtPoint(Resources.Load("Sounds/crateSound") as AudioClip, transform.position, GLvars.crateVol);
			Destroy(this.gameObject);
		}
		
		// 50 gives index 9; at 1 to 5 the index is 0, and at 0 or less the old index is kept.
		if (health>0)
			healthIndex = Mathf.Max(health/5 - 1, 0);
		
		healthBar.GetComponent<SpriteRenderer>().sprite = healthOp[healthIndex];
		
		// Seen unless the player is more than 5 units away on either side.
		if (Mathf.Abs(GLvars.playerX - transform.position.x) > 5)
			GLvars.seen = false;
		else
			GLvars.seen = true;
		// Nothing in this class sets attack to true, so this firing code only runs if it is set
		// from outside.
		if (attack == true)
		{	currTime = Time.time;
			if (currTime - initTime >= 3)
			{	initTime = Time.time;
				Instantiate(bullet, new Vector3(transform.position.x, transform.position.y, -0.4f), Quaternion.identity);
			}}
	}
	
	public virtual void  OnCollisionEnter ( Collision col  )   {
		if (col.gameObject.CompareTag("player"))
		{
			if(col.transform.position.x < transform.position.x)
				col.transform.position = new Vector3(col.transform.position.x - GLvars.react, col.transform.position.y,col.transform.position.z);
			
			if (col.transform.position.x >= transform.position.x)
				col.transform.position = new Vector3(col.transform.position.x + GLvars.react, col.transform.position.y,col.transform.position.z);}}
	
	public virtual void  Main () {

	}
}
