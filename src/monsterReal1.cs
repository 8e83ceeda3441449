/*
 * A ranged monster with the same animation, health-bar, death-drop and contact-damage code as
 * monsterReal. It has no movement code. Instead it fires its bullet prefab every 5 seconds while
 * GLvars.seen is true. Before each shot it sets a static right flag on four bullet classes, so the
 * spawned bullet takes its direction from those shared statics.
 */
using UnityEngine;

[System.Serializable]
public class monsterReal1 : MonoBehaviour {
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
	public int health;
	public int healthIndex;
	public Sprite[] healthOp;
	public GameObject healthBar;
	public Sprite[] monsLeft;
	public Sprite[] monsRight;
	public int position;
	public float currTime;
	public float initTime;
	public GameObject bullet;
	public int spriteIndex;
	public bool asked;
	
	public virtual void Start()
	{
		this.asked = false;
		this.position = (int)base.transform.position.x;
		this.spriteIndex = 0;
		this.healthIndex = 0;
		monsterReal1.left = false;
		monsterReal1.right = false;
		this.hit = false;
		// Health is set to 20 only in levels 2 to 4. In other levels it keeps the value from the
		// inspector.
		if (GLvars.level2 == true || GLvars.level3 == true || GLvars.level4 == true)
		{
			this.health = 20;
		}
		this.attack = false;
		monsterReal1.left = true;
		monsterReal1.right = true;
		this.initTime = Time.time;
		this.currTime = Time.time;
	}
	
	public virtual void Update()
	{
		// Animation advances every 12th frame, slower than monsterReal's every 8th.
		if (Time.frameCount % 12 == 0)
		{ 
			this.spriteIndex++;
			this.spriteIndex %= 4;
		}
		if (this.health > 0)
		{
			// The same health-to-sprite mapping as in monsterReal applies: 20 → 3, and health
			// below 5 but above 0 gives index 0.
			this.healthIndex = Mathf.Max(this.health / 5 - 1, 0);
		}
		((SpriteRenderer)this.healthBar.GetComponent(typeof(SpriteRenderer))).sprite = this.healthOp[this.healthIndex];
		if (Mathf.Abs(GLvars.playerX - base.transform.position.x) <= 5)
		{
			GLvars.seen = true;
			// Within 1 unit both facing flags are cleared, so the sprite stays as last drawn.
			if (Mathf.Abs(GLvars.playerX - base.transform.position.x) < 1)
			{ 
				monsterReal1.right = false;
				monsterReal1.left = false;
			}
			else
			{
				if (GLvars.playerX - base.transform.position.x > 0)
				{ 
					monsterReal1.right = true;
					monsterReal1.left = false;
				}
				else
				{
					monsterReal1.left = true;
					monsterReal1.right = false;
				}
			}
		}
		else
		{
			// Out of range only seen is cleared, and the facing flags keep their last values.
			GLvars.seen = false;
		}
		if (monsterReal1.right == true)
		{ 
			((SpriteRenderer)base.GetComponent(typeof(SpriteRenderer))).sprite = this.monsRight[this.spriteIndex];
		}
		else
		{
			if (monsterReal1.left == true)
			{ 
				((SpriteRenderer)base.GetComponent(typeof(SpriteRenderer))).sprite = this.monsLeft[this.spriteIndex];
			}
		}
		if (this.health <= 0)
		{
			Object.Instantiate(this.treasure, new Vector3(base.transform.position.x, base.transform.position.y, -0.4f), Quaternion.identity);
			GLvars.deadMonster = true;
			// seen is also cleared on death, so the seen-based tutorial hint ends with the
			// monster.
			GLvars.seen = false;
			Object.Destroy(base.gameObject);
		}
		if (GLvars.seen == true)
		{
			this.attack = true;
		}
		if (!GLvars.seen)
		{
			this.attack = false;
		}
		// initTime moves only when a shot fires. If it is 2.0 and the player stays in range, the
		// first shot comes at the first frame with time of at least 7.0. A player who enters range
		// after more than 5 idle seconds is shot at once.
		if (this.attack == true)
		{
			this.currTime = Time.time;
			if (this.currTime - this.initTime >= 5)
			{
				this.initTime = Time.time;
				// All four bullet classes get the same direction. A player at the monster's x or
				// to its left gives false, meaning a leftward shot.
				if (GLvars.playerX > base.transform.position.x)
				{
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
				AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Sounds/magicSound"), base.transform.position, GLvars.magicVol);
				Object.Instantiate(this.bullet, new Vector3(base.transform.position.x, base.transform.position.y, -0.4f), Quaternion.identity);
			}
		}
	}
	
	public virtual void OnCollisionEnter(Collision col)
	{
		// The contact handling matches monsterReal's: an ouch clip, 10 damage, and a single push
		// of GLvars.react units away from the monster.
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
			if (col.transform.position.x >= base.transform.position.x)
			{
				Vector3 vector = col.transform.position;
				vector.x = col.transform.position.x + GLvars.react;
				col.transform.position = vector;
			}
		}
	}
}
