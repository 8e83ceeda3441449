/*
 * A melee monster. It animates, shows a health bar and walks toward the player once the player is
 * within 5 units on x. At zero health it drops treasure and destroys itself. On contact it hurts
 * the player and pushes them back. Facing is held in static left and right flags, so every
 * instance shares one direction.
 */
using UnityEngine;

[System.Serializable]
public class monsterReal : MonoBehaviour {

	public bool hit;
	public GameObject sword;
	public GameObject gun;
	public GameObject hook;
	public GameObject treasure;
	public bool attack;
	[System.NonSerialized]
	public static bool left;
	[System.NonSerialized]
	public static bool right;
	/// <summary>
	/// Start sets this to 20, which is the top of the health-bar scale.
	/// </summary>
	public int health;
	public int healthIndex;
	public Sprite[] healthOp;
	public GameObject healthBar;
	public Sprite[] monsLeft;
	public Sprite[] monsRight;
	public float currTime;
	public float initTime;
	public GameObject bullet;
	public int spriteIndex;
	public GameObject barrier;
	public bool monSeen;
	
	public monsterReal()
	{
	}
	
	public virtual void Start()
	{
		this.monSeen = false;
		this.spriteIndex = 0;
		this.healthIndex = 0;
		monsterReal.left = false;
		monsterReal.right = false;
		this.hit = false;
		this.health = 20;
		this.attack = false;
		monsterReal.left = true;
		monsterReal.right = true;
		this.initTime = Time.time;
		this.currTime = Time.time;
	}
	
	public virtual void Update()
	{
		// Every 8th frame the walk frame advances, cycling 0 to 3, so monsLeft and monsRight need
		// at least four sprites each.
		if (Time.frameCount % 8 == 0)
		{ 
			this.spriteIndex++;
			this.spriteIndex %= 4;
		}
		if (this.health > 0)
		{
			// This maps health to a bar sprite, for example 20 → 3, 10 → 1 and 5 → 0. Health of 1
			// to 4 gives 0 too; at 0 or below the last index is kept.
			this.healthIndex = Mathf.Max(this.health / 5 - 1, 0);
		}
		((SpriteRenderer)this.healthBar.GetComponent(typeof(SpriteRenderer))).sprite = this.healthOp[this.healthIndex];
		// Within 5 units the monster sees the player and sets GLvars.seen, which the tutorial text
		// reads. It faces right when the player's x is greater than or equal to its own.
		if (Mathf.Abs(GLvars.playerX - base.transform.position.x) <= 5)
		{
			this.monSeen = true;
			GLvars.seen = true;
			if (GLvars.playerX - base.transform.position.x >= 0)
			{ 
				monsterReal.right = true;
				monsterReal.left = false;
			}
			else
			{
				monsterReal.left = true;
				monsterReal.right = false;
			}
		}
		else 
		{
			// Out of range, both facing flags are cleared, so neither branch below changes the
			// sprite and the last one drawn stays.
			this.monSeen = false;
			GLvars.seen = false;
			monsterReal.left = false;
			monsterReal.right = false;
		}
		if (monsterReal.right == true)
		{ 
			((SpriteRenderer)base.GetComponent(typeof(SpriteRenderer))).sprite = this.monsRight[this.spriteIndex];
		}
		else
		{
			if (monsterReal.left == true)
			{ 
				((SpriteRenderer)base.GetComponent(typeof(SpriteRenderer))).sprite = this.monsLeft[this.spriteIndex];
			}
		}
		// At zero health, treasure spawns at z -0.4. Unity's Destroy takes effect after the
		// current update, so the movement code below still runs on this frame.
		if (this.health <= 0)
		{
			Object.Instantiate(this.treasure, new Vector3(base.transform.position.x, base.transform.position.y, -0.4f), Quaternion.identity);
			GLvars.deadMonster = true;
			Object.Destroy(base.gameObject);
		}
		if (this.monSeen == true)
		{
			this.attack = true;
		}
		if (!this.monSeen)
		{
			this.attack = false;
		}
		// Moves 0.02 units per frame, so walking speed depends on the frame rate.
		if (this.attack == true)
		{ 
			if (monsterReal.right == true)
			{ 
				Vector3 vector = base.transform.position;
				vector.x = base.transform.position.x + 0.02f;
				base.transform.position = vector;
			}
			else if (monsterReal.left == true)
			{ 
				Vector3 vector = base.transform.position;
				vector.x = base.transform.position.x - 0.02f;
				base.transform.position = vector;
			}
		}
	}
	
	/// <summary>
	/// When touched by an object tagged "player", it plays an ouch clip chosen by
	/// GLvars.characterGender (no clip for other values), takes 10 from charHealth and pushes the
	/// player GLvars.react units away from its x.
	/// </summary>
	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.CompareTag("player"))
		{
			if (GLvars.characterGender == "female")
			{
				AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Sounds/femaleOuch"), base.transform.position, GLvars.ouchVol);
			}
			else
			{
				if (GLvars.characterGender == "male")
				{
					AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Sounds/maleOuch"), base.transform.position, GLvars.ouchVol);
				}
			}
			GLvars.charHealth -= 10;
			if (col.transform.position.x < base.transform.position.x)
			{ 
				Vector3 vector = col.transform.position;
				vector.x = col.transform.position.x - GLvars.react;
				col.transform.position = vector;
			}
			// This test reads the already-pushed position. With a positive react, a player pushed
			// left stays left of the monster, so only one push applies.
			if (col.transform.position.x >= base.transform.position.x)
			{
				Vector3 vector = col.transform.position;
				vector.x = col.transform.position.x + GLvars.react;
				col.transform.position = vector;
			}
		}
	}
}
