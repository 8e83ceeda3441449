/*
 * Runs one monster that paces between two barrier objects: each frame it animates, redraws its
 * health bar, decides from the player's x whether it sees the player, and then moves, dies or
 * shoots. Sight and firing share state through GLvars. Bullet direction is handed to the bullet
 * classes through their static right flags just before a bullet is spawned. Touching the player
 * costs the player 10 health and pushes the player away, while the monster's own health is lowered
 * by other scripts through the public health field.
 */
using UnityEngine;

public class monsterReal2 : MonoBehaviour {
	public bool hit;
	public GameObject sword;
	public GameObject gun;
	public GameObject hook;
	public GameObject treasure;

	public  bool attack;



	/// <summary>
	/// These are static, so they are shared by every monsterReal2, but Update assigns both before
	/// reading them each frame.
	/// </summary>
	public static bool left;
	public static bool right;

	public int health;
	
	//for animation-related stuff//
	public Sprite[] healthOp;
	public GameObject healthBar;
	public Sprite[] monsLeft;
	public Sprite[] monsRight;
	public int healthIndex;
	
	/// <summary>
	/// Home x, truncated to an int in Start, that the monster walks back to once it loses sight of
	/// the player.
	/// </summary>
	public int position;
	
	public float currTime;
	public float initTime;
	public GameObject bullet;
	public int spriteIndex;
	public GameObject barrier;
	public GameObject barrier2;

	public bool asked =false;
	
	// Use this for initialization
	public virtual void  Start () {
		asked = false;
		position = (int)transform.position.x;
		spriteIndex = 0;
		healthIndex = 0;
		left = false;
		right = false;
		hit = false;
		// Levels 2 to 4 give half the health, so the bar starts at index 9 with 50 and at index 19
		// with 100.
		if (GLvars.level2 == true || GLvars.level3 == true || GLvars.level4 == true)
			health = 50;
		else
			health = 100;
		attack = false;
		left = true;
		right = true;
		initTime = Time.time;
		currTime = Time.time;
	}
	
	// Update is called once per frame
	public virtual void  Update () {
		if (GLvars.seen == true)
			Debug.Log("Seen is true");
		
		// asked makes the level 8 prompt fire once, when health first falls to 50 or below.
		if (GLvars.level8 == true && health <=50 && !asked)
		{
			instructionScript.closed = false;
			GLvars.ask = true;
			asked = true;
		}
		
		/*Animation Plane*/
		if (Time.frameCount %8==0)
		{
			// The walk frame advances every 8th frame and cycles 0 to 3, so monsLeft and monsRight
			// are read at those four indexes.
			spriteIndex++;
			spriteIndex %=4;
		}
		
		// Health 1 to 9 gives index 0, and at 0 or below the previous index is kept.
		if (health>0)
			healthIndex = Mathf.Max(health/5 - 1, 0);
		
		healthBar.GetComponent<SpriteRenderer>().sprite = healthOp[healthIndex];
		
		//behaviour A 
		
		if (Mathf.Abs(GLvars.playerX - transform.position.x) <=5 && (GLvars.playerX > barrier.transform.position.x && GLvars.playerX < barrier2.transform.position.x ))
		{GLvars.seen = true; 
			// Within 1 unit both flags are cleared and the monster stands still; otherwise it
			// heads toward the player.
			if (Mathf.Abs(GLvars.playerX - transform.position.x) < 1)
			{right = false; left =false;}
			else if(GLvars.playerX - transform.position.x > 0)
			{right = true; left =false;}
			else
			{left = true;right =false;}
		}
		else
		{ 
			
			// Player out of sight between the barriers: walk back to the home x.
			right = transform.position.x < position; left = transform.position.x > position;
			// When the player is past either barrier, these blocks replace the line above. The
			// monster walks home only from the side away from that barrier and otherwise stops.
			// Example: the player is left of the barrier and the monster is at 8 with home at 10,
			// so it moves right; at 12 it would stop.
			if (GLvars.playerX <= barrier.transform.position.x) { //for z1-3
				if (transform.position.x < position){   
					right = true;
					left = false;}
				else
				{left =false;right =false;}
			}
			if (GLvars.playerX >= barrier2.transform.position.x) { //for z4
				if (transform.position.x > position){   
					left = true;
					right = false;}
				else
				{left =false;right =false;}}
			
			GLvars.seen = false;
		}
		
		if (right == true && !GLvars.pauseMon)
			GetComponent<SpriteRenderer>().sprite = monsRight[spriteIndex];
		else if(left == true && !GLvars.pauseMon)
			GetComponent<SpriteRenderer>().sprite = monsLeft[spriteIndex];
		
		
		
		// Destroy takes effect after this frame, so the rest of Update still runs once.
		if(health<=0)
		{   Instantiate(treasure, new Vector3(transform.position.x, transform.position.y, -0.4f), Quaternion.identity);
			
			GLvars.deadMonster = true;
			GLvars.seen = false;
			GLvars.monsterDead = true;
			Destroy(this.gameObject);
		}
		
		if (GLvars.seen == true)
			attack = true;
		
		if (!GLvars.seen)
			attack = false;
		
		
		// Movement is 0.02 units per frame, not scaled by time, and pauseMon stops both the moving
		// and the sprite turning.
		if (right == true && !GLvars.pauseMon)
		{
			transform.position = new Vector3(transform.position.x + .02f, transform.position.y,transform.position.z);
		}
		else if (left == true && !GLvars.pauseMon)
		{
			transform.position = new Vector3(transform.position.x - .02f, transform.position.y,transform.position.z);
		}
		
		if (attack == true)
		{	currTime = Time.time;
			
			int fireDelay;
			if (GLvars.level8 == true)
				fireDelay = 3;
			else
				fireDelay = 5;
			// The monster fires at most once per fireDelay seconds. initTime changes only when a
			// shot is fired, so a monster that has waited long enough can fire on the first frame
			// it sees the player.
			if (currTime - initTime >= fireDelay)
			{	initTime = Time.time;
				if (GLvars.playerX > transform.position.x)
				{
					// The flags must be set before Instantiate because a bullet reads its class
					// flag when it starts; sirenBullet copies it in Start.
					enemyBulletScript.right = true;
					apolloBullet.right = true;
					calypsoBullet.right = true;
					sirenBullet.right = true;
				}
				else
				{
					enemyBulletScript.right = false;
					apolloBullet.right = false;
					calypsoBullet.right = false;
					sirenBullet.right = false;
				}
				
				// Shots fire only when the player is no higher than the monster. The sound depends
				// on the level, and the level 8 bullet spawns 0.2 units lower.
				if (GLvars.playerY <= transform.position.y &&!GLvars.pauseMon)//the height thing
				{
					if (GLvars.level2)
						AudioSource.PlayClipAtPoint(Resources.Load("Sounds/cyclopsSound") as AudioClip, 
						                            transform.position, GLvars.cyclopsVol);
					else if(GLvars.level3 || GLvars.level4 || GLvars.level5 || GLvars.level6)
						AudioSource.PlayClipAtPoint(Resources.Load("Sounds/magicSound") as AudioClip, 
						                            transform.position, GLvars.magicVol);
					else if(GLvars.level7)
						AudioSource.PlayClipAtPoint(Resources.Load("Sounds/arrowSound") as AudioClip, 
						                            transform.position, GLvars.arrowVol);
					else if(GLvars.level8)
						AudioSource.PlayClipAtPoint(Resources.Load("Sounds/gunSound") as AudioClip, 
						                            transform.position, GLvars.gunVol);
					if (GLvars.level8 == true)
						Instantiate(bullet, new Vector3(transform.position.x ,transform.position.y-.2f, -0.4f), Quaternion.identity);
					else
						Instantiate(bullet, new Vector3(transform.position.x, transform.position.y, -0.4f), Quaternion.identity);
				}
			}}
	}
	
	public virtual void  OnCollisionEnter ( Collision col  )   {
		if (col.gameObject.CompareTag("player"))
		{
			/*play audio*/
			if (GLvars.characterGender == "female")
				AudioSource.PlayClipAtPoint(Resources.Load("Sounds/femaleOuch") as AudioClip, transform.position, GLvars.ouchVol);
			else if(GLvars.characterGender == "male")
				AudioSource.PlayClipAtPoint(Resources.Load("Sounds/maleOuch") as AudioClip, transform.position, GLvars.ouchVol);
			
			GLvars.charHealth-=10;
			// The second test sees the moved position, so a player pushed left is not pushed back,
			// and a player at equal x is pushed right.
			if(col.transform.position.x < transform.position.x)
				col.transform.position = new Vector3(col.transform.position.x - GLvars.react, 
				                                     col.transform.position.y,col.transform.position.z);
			
			if (col.transform.position.x >= transform.position.x)
				col.transform.position = new Vector3(col.transform.position.x + GLvars.react, 
				                                     col.transform.position.y,col.transform.position.z);}}
	
	public virtual void  Main () {

	}
}
