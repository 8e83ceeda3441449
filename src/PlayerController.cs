using System;
using UnityEngine;

[Serializable]

public class PlayerController : MonoBehaviour
{
	public AudioClip femaleOuch;
	public AudioClip gemSound;
	public AudioClip goldSound;
	public AudioClip gunSound;
	public AudioClip hookSound;
	public AudioClip jumpingSound;
	public AudioClip maleOuch;
	public AudioClip swordSound;
	public AudioClip walkingSound;
	public GUIText treasure;
	public float startY = 0f;
	public int SpareIndex = 0;
	public float totalY = 0f;
	public float yMax = 0f;
	public float yVel = 0f;
	public bool jump = false;
	public Sprite girlSprite = null;
	public Sprite boySprite = null;
	public Sprite[] boyLeftHold = null;
	public Sprite[] boyRightHold = null;
	public Sprite[] girlLeftHold = null;
	public Sprite[] girlRightHold = null;
	public Sprite[] boyLeft = null;
	public Sprite[] boyRight = null;
	public Sprite[] girlLeft = null;
	public Sprite[] girlRight = null;
	public Sprite[] health = null;
	public GameObject healthBar = null;
	public int spriteIndex = 0;
	[NonSerialized]
	public static bool facingRight = false;
	public GameObject gun = null;
	public GameObject sword = null;
	public GameObject hook = null;
	public Sprite[] gunSprite = null;
	public Sprite[] swordSprite = null;
	public Sprite[] hookSprite = null;
	public float count = 0f;
	public float maxCount = 0f;
	public GameObject bullet = null;
	public GameObject cloneBullet = null;
	public GameObject monster = null;
	public float jab = 0f;
	[NonSerialized]
	public static bool attack = false;
	[NonSerialized]
	public static bool left = false;
	[NonSerialized]
	public static bool right = false;
	[NonSerialized]
	public static int bulletCount = 0;
	public Sprite[] bulletOp = null;
	public int bulletIndex = 0;
	public GUIText bulletWrite = null;
	public float hookPos = 0f;
	public int dirMul = 0;
	[NonSerialized]
	public static int swordIndex = 0;
	[NonSerialized]
	public static int hookIndex = 0;
	[NonSerialized]
	public static int gunIndex = 0;
	public int healthIndex = 0;
	public GameObject bulletShow = null;
	public AudioSource sounder = null;
	public string level = null;
	public GUIText rank = null;
	public GUIText fleeceShow = null;
	public PlayerController()
	{
	}


	public void Start()
	{
		// Checks the level flags in order from 1 to 8, and the first one set names the scene that
		// a death reloads. If none are set, level stays null.
		bool d = true;
		if (GLvars.level1 == d)
		{
			level = "level1";
		}
		else
		{
			if (GLvars.level2 == d)
			{
				level = "level2";
			}
			else
			{
				if (GLvars.level3 == d)
				{
					level = "level3";
				}
				else
				{
					if (GLvars.level4 == d)
					{
						level = "level4";
					}
					else
					{
						if (GLvars.level5 == d)
						{
							level = "level5";
						}
						else
						{
							if (GLvars.level6 == d)
							{
								level = "level6";
							}
							else
							{
								if (GLvars.level7 == d)
								{
									level = "level7";
								}
								else
								{
									if (GLvars.level8 == d)
									{
										level = "level8";
										// Remembers that level 8 was reached, which sets the rank
										// text on this and later loads.
										GLvars.level8Started = true;
									}
								}
							}
						}
					}
				}
			}
		}
		if (GLvars.level8Started == d)
		{
			rank.text = "Rank: Mutineer";
		}
		bulletIndex = 0;
		healthIndex = 0;
		jump = false;
		GLvars.charHealth = 100;
		GLvars.gold = 0;
		GLvars.land = false;
		solidScript.grounds = 0;
		// Adds a looping walk sound. Key down in Update plays it and key up stops it.
		sounder = (AudioSource)gameObject.AddComponent("AudioSource");
		sounder.clip = (AudioClip)Resources.Load("Sounds/walkingSound");
		sounder.volume = GLvars.walkVol;
		sounder.loop = true;
		totalY = 0;
		jump = false;
		yVel = GLvars.jumpSpeed;
		count = 0;
		attack = false;
		maxCount = 0;
		jab = GLvars.swordSpeed;
		// Both movement flags start true so walking is allowed in either direction.
		right = true;
		left = true;
		bulletCount = 0;
		spriteIndex = 0;
		((SpriteRenderer)sword.GetComponent(typeof(SpriteRenderer))).sprite = swordSprite[swordIndex];
		// A negative gunIndex or hookIndex means that item is not owned, so no sprite is assigned.
		// swordIndex is always used.
		if (gunIndex >= 0)
		{
			((SpriteRenderer)gun.GetComponent(typeof(SpriteRenderer))).sprite = gunSprite[gunIndex];
		}
		if (hookIndex >= 0)
		{
			((SpriteRenderer)hook.GetComponent(typeof(SpriteRenderer))).sprite = hookSprite[hookIndex];
		}
		dirMul = 1;
		facingRight = true;
		if (GLvars.characterGender == "female")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = girlRight[0];
		}
		if (GLvars.characterGender == "male")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = boySprite;
		}
		// Records the starting height of the player.
		startY = transform.position.y;
	}

	public void Update()
	{
		bool @is = true;
		if (GLvars.fleeceGot == @is)
		{
			fleeceShow.enabled = true;
		}
		// Confusion and slow are cleared whenever seen is false, so they last only while seen
		// stays true.
		if (!GLvars.seen)
		{
			GLvars.confused = false;
			GLvars.slow = false;
		}
		// The bullet display shows bulletOp[bulletCount] for 0..7 shots and is hidden once 8 have
		// been fired or no gun is owned (gunIndex < 0).
		if (bulletCount < 8 && gunIndex >= 0)
		{
			bulletShow.renderer.enabled = true;
			bulletIndex = bulletCount;
			((SpriteRenderer)bulletShow.GetComponent(typeof(SpriteRenderer))).sprite = bulletOp[bulletIndex];
		}
		if (bulletCount == 8 || gunIndex < 0)
		{
			bulletShow.renderer.enabled = false;
		}
		if (GLvars.level8 != @is)
		{
			treasure.text = "Treasure: " + GLvars.gold + "/" + GLvars.totalGold;
		}
		if (GLvars.charHealth > 0 && GLvars.charHealth <= 100)
		{
			// Maps charHealth 5..100 to health sprites 0..19, e.g. 100/5-1 = 19 and 5/5-1 = 0.
			// Values 1..4 give 0 too, and values outside 1..100 leave the previous index in place.
			healthIndex = Mathf.Max(GLvars.charHealth / 5 - 1, 0);
		}
		((SpriteRenderer)healthBar.GetComponent(typeof(SpriteRenderer))).sprite = health[healthIndex];
		GLvars.playerX = transform.position.x;
		GLvars.playerY = transform.position.y;
		if (GLvars.characterGender == "female" && facingRight == @is && GLvars.currWeapon == "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = girlRight[spriteIndex];
		}
		if (GLvars.characterGender == "female" && !facingRight && GLvars.currWeapon == "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = girlLeft[spriteIndex];
		}
		if (GLvars.characterGender == "male" && facingRight == @is && GLvars.currWeapon == "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = boyRight[spriteIndex];
		}
		if (GLvars.characterGender == "male" && !facingRight && GLvars.currWeapon == "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = boyLeft[spriteIndex];
		}
		if (GLvars.characterGender == "female" && facingRight == @is && GLvars.currWeapon != "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = girlRightHold[spriteIndex];
		}
		if (GLvars.characterGender == "female" && !facingRight && GLvars.currWeapon != "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = girlLeftHold[spriteIndex];
		}
		if (GLvars.characterGender == "male" && facingRight == @is && GLvars.currWeapon != "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = boyRightHold[spriteIndex];
		}
		if (GLvars.characterGender == "male" && !facingRight && GLvars.currWeapon != "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = boyLeftHold[spriteIndex];
		}
		// At zero health the level restarts. In level 8 the player returns to the map instead.
		if (GLvars.charHealth <= 0)
		{
			GLvars.wonLevel = false;
			GLvars.resetIns = true;
			GLvars.currWeapon = "unequipped";
			if (GLvars.level8 == @is)
			{
				Application.LoadLevel("map");
			}
			else
			{
				Application.LoadLevel(level);
			}
		}
		// Carrying any weapon drops walking speed from 0.05 to 0.035, and slow caps every state at
		// 0.02. Only the equipped item's renderer and collider stay enabled.
		if (GLvars.currWeapon == "sword")
		{
			if (GLvars.slow == @is)
			{
				GLvars.charSpeed = 0.02f;
			}
			else
			{
				GLvars.charSpeed = 0.035f;
			}
			sword.renderer.enabled = true;
			sword.collider.enabled = true;
			gun.renderer.enabled = false;
			hook.renderer.enabled = false;
			hook.collider.enabled = false;
		}
		if (GLvars.currWeapon == "gun")
		{
			if (GLvars.slow == @is)
			{
				GLvars.charSpeed = 0.02f;
			}
			else
			{
				GLvars.charSpeed = 0.035f;
			}
			gun.renderer.enabled = true;
			sword.renderer.enabled = false;
			sword.collider.enabled = false;
			hook.renderer.enabled = false;
			hook.collider.enabled = false;
		}
		if (GLvars.currWeapon == "hook")
		{
			if (GLvars.slow == @is)
			{
				GLvars.charSpeed = 0.02f;
			}
			else
			{
				GLvars.charSpeed = 0.035f;
			}
			hook.renderer.enabled = true;
			hook.collider.enabled = true;
			sword.collider.enabled = false;
			sword.renderer.enabled = false;
			gun.renderer.enabled = false;
		}
		if (GLvars.currWeapon == "unequipped")
		{
			if (GLvars.slow == @is)
			{
				GLvars.charSpeed = 0.02f;
			}
			else
			{
				GLvars.charSpeed = 0.05f;
			}
			hook.renderer.enabled = false;
			hook.collider.enabled = false;
			sword.collider.enabled = false;
			sword.renderer.enabled = false;
			gun.renderer.enabled = false;
		}
		if (Input.GetKeyDown(KeyCode.Space) && !attack)
		{
			attack = true;
			if (GLvars.currWeapon == "hook")
			{
				hookPos = hook.transform.localPosition.y;
			}
			if (GLvars.currWeapon == "sword")
			{
				AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Sounds/swordSound"), transform.position, GLvars.swordVol);
			}
			// The && binds tighter than ||, so the attack is cancelled when the gun has fired 8
			// bullets or when nothing is equipped, whatever the bullet count.
			if (bulletCount == 8 && GLvars.currWeapon == "gun" || GLvars.currWeapon == "unequipped")
			{
				attack = false;
			}
		}
		if (attack == @is && GLvars.currWeapon == "hook" && GLvars.hookLanded != @is)
		{
			if (!(hook.transform.localPosition.y > hookPos + GLvars.hookHeight))
			{
				float num = hook.transform.localPosition.y + GLvars.hookSpeed;
				Vector3 vector = hook.transform.localPosition;
				vector.y = num;
				hook.transform.localPosition = vector;
			}
		}
		if (attack == @is && GLvars.currWeapon == "hook" && GLvars.hookLanded == @is)
		{
			// Sets the jump apex to just above the landed hook, so the jump branch below carries
			// the player up to it. jumpHeight is put back to 2 when the player lands.
			GLvars.jumpHeight = hook.transform.position.y - transform.position.y + 1f;
			Debug.Log("Oh shit");
			jump = true;
			attack = false;
		}
		else
		{
			if (attack == @is && GLvars.currWeapon == "hook" && GLvars.hookLanded != @is)
			{
				if (!(hook.transform.localPosition.y < hookPos + GLvars.hookHeight))
				{
					attack = false;
					float num3 = hookPos;
					Vector3 vector3 = hook.transform.localPosition;
					vector3.y = num3;
					hook.transform.localPosition = vector3;
				}
			}
		}
		if (attack == @is && GLvars.currWeapon == "gun" && bulletCount < GLvars.bulletCount)
		{
			AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Sounds/gunSound"), transform.position, GLvars.gunVol);
			// Shots are capped at 8 here as well as by GLvars.bulletCount, so bulletOp needs at
			// least 8 entries.
			if (bulletCount < 8)
			{
				bulletCount++;
			}
			if (bulletCount < 8 && gunIndex >= 0)
			{
				bulletShow.renderer.enabled = true;
				bulletIndex = bulletCount;
				((SpriteRenderer)bulletShow.GetComponent(typeof(SpriteRenderer))).sprite = bulletOp[bulletIndex];
			}
			if (bulletCount == 8)
			{
				bulletShow.renderer.enabled = false;
			}
			if (facingRight == @is)
			{
				bulletScript.right = true;
				// The bullet spawns 0.4 units in front of the gun, on the side the player faces.
				// bulletScript.right is a static flag and is set before Instantiate.
				Instantiate(bullet, new Vector3(gun.transform.position.x + 0.4f, gun.transform.position.y, -0.4f), Quaternion.identity);
			}
			else
			{
				bulletScript.right = false;
				Instantiate(bullet, new Vector3(gun.transform.position.x - 0.4f, gun.transform.position.y, -0.4f), Quaternion.identity);
			}
			attack = false;
		}
		if (attack == @is && GLvars.currWeapon == "sword")
		{
			maxCount = GLvars.swordCount;
			if (facingRight == @is)
			{
				dirMul = 1;
			}
			else
			{
				dirMul = -1;
			}
			// The sword thrusts forward one jab per frame until count reaches swordCount, then jab
			// flips negative and the sword returns, decrementing count. The attack ends when count
			// is back to 0 on the return stroke.
			if (!(count < maxCount) && !(jab <= 0))
			{
				jab = -GLvars.swordSpeed;
			}
			if (count == 0 && !(jab >= 0))
			{
				attack = false;
				jab = GLvars.swordSpeed;
			}
			else
			{
				// dirMul mirrors the thrust, so a positive jab moves the sword away from the
				// player on either side.
				float num5 = sword.transform.position.x + (float)dirMul * jab;
				Vector3 vector5 = sword.transform.position;
				vector5.x = num5;
				sword.transform.position = vector5;
				if (!(jab <= 0))
				{
					count += 1f;
				}

				if (!(jab >= 0))
				{
					count -= 1f;
				}
			}
		}
		if (Input.GetKeyDown("q"))
		{
			GLvars.monsterDead = false;
			Application.LoadLevel("map");
		}
		if (Input.GetKeyDown("left") || Input.GetKeyDown("right"))
		{
			sounder.volume = GLvars.walkVol;
			sounder.Play();
		}
		if (Input.GetKey("left"))
		{
			if (GLvars.confused == @is)
			{
				facingRight = true;
			}
			else
			{
				if (!GLvars.confused)
				{
					facingRight = false;
				}
			}
		}
		if (Input.GetKey("right"))
		{
			if (GLvars.confused == @is)
			{
				facingRight = false;
			}
			else
			{
				if (!GLvars.confused)
				{
					facingRight = true;
				}
			}
		}
		if (!facingRight)
		{
			// Facing left puts each held item on the negative x side of the player. Facing right
			// below mirrors them to positive x.
			float num7 = -Mathf.Abs(gun.transform.localPosition.x);
			Vector3 vector7 = gun.transform.localPosition;
			vector7.x = num7;
			gun.transform.localPosition = vector7;
			int num9 = 0;
			Quaternion quaternion4 = gun.transform.rotation;
			// This writes a raw quaternion component rather than an Euler angle, so 0 and 180 here
			// are not degrees.
			quaternion4.y = num9;
			gun.transform.rotation = quaternion4;
			float num11 = -Mathf.Abs(hook.transform.localPosition.x);
			Vector3 vector9 = hook.transform.localPosition;
			vector9.x = num11;
			hook.transform.localPosition = vector9;
			int num13 = 0;
			Quaternion quaternion6 = hook.transform.rotation;
			quaternion6.y = num13;
			hook.transform.rotation = quaternion6;
			float num15 = -Mathf.Abs(sword.transform.localPosition.x);
			Vector3 vector11 = sword.transform.localPosition;
			vector11.x = num15;
			sword.transform.localPosition = vector11;
			int num17 = 0;
			Quaternion quaternion8 = sword.transform.rotation;
			quaternion8.y = num17;
			sword.transform.rotation = quaternion8;
		}
		if (facingRight == @is)
		{
			float num19 = Mathf.Abs(gun.transform.localPosition.x);
			Vector3 vector13 = gun.transform.localPosition;
			vector13.x = num19;
			gun.transform.localPosition = vector13;
			int num21 = 180;
			Quaternion quaternion10 = gun.transform.rotation;
			quaternion10.y = num21;
			gun.transform.rotation = quaternion10;
			float num23 = Mathf.Abs(hook.transform.localPosition.x);
			Vector3 vector15 = hook.transform.localPosition;
			vector15.x = num23;
			hook.transform.localPosition = vector15;
			int num25 = 180;
			Quaternion quaternion12 = hook.transform.rotation;
			quaternion12.y = num25;
			hook.transform.rotation = quaternion12;
			float num27 = Mathf.Abs(sword.transform.localPosition.x);
			Vector3 vector17 = sword.transform.localPosition;
			vector17.x = num27;
			sword.transform.localPosition = vector17;
			int num29 = 180;
			Quaternion quaternion14 = sword.transform.rotation;
			quaternion14.y = num29;
			sword.transform.rotation = quaternion14;
		}
		if (GLvars.confused == @is)
		{
			// While confused, the left key moves right and the right key moves left, and each
			// checks the opposite blocking flag for the direction actually travelled.
			if (Input.GetKey("left") && right == @is && !attack && !GLvars.hookLanded)
			{
				float num31 = transform.position.x + GLvars.charSpeed;
				Vector3 vector19 = transform.position;
				vector19.x = num31;
				transform.position = vector19;
				// The walk frame advances every 8th frame and cycles through the four frames 0..3.
				if (Time.frameCount % 8 == 0)
				{
					spriteIndex++;
					spriteIndex %= 4;
				}
			}
			if (Input.GetKey("right") && left == @is && !attack && !GLvars.hookLanded)
			{
				float num33 = transform.position.x - GLvars.charSpeed;
				Vector3 vector21 = transform.position;
				vector21.x = num33;
				transform.position = vector21;
				if (Time.frameCount % 8 == 0)
				{
					spriteIndex++;
					spriteIndex %= 4;
				}
			}
		}
		else
		{
			if (!GLvars.confused)
			{
				if (Input.GetKey("left") && left == @is && !attack && !GLvars.hookLanded)
				{
					float num35 = transform.position.x - GLvars.charSpeed;
					Vector3 vector23 = transform.position;
					vector23.x = num35;
					transform.position = vector23;
					if (Time.frameCount % 8 == 0)
					{
						spriteIndex++;
						spriteIndex %= 4;
					}
				}
				if (Input.GetKey("right") && right == @is && !attack && !GLvars.hookLanded)
				{
					float num37 = transform.position.x + GLvars.charSpeed;
					Vector3 vector25 = transform.position;
					vector25.x = num37;
					transform.position = vector25;
					if (Time.frameCount % 8 == 0)
					{
						spriteIndex++;
						spriteIndex %= 4;
					}
				}
			}
		}
		if (Input.GetKeyUp("right") || Input.GetKeyUp("left"))
		{
			spriteIndex = 0;
			sounder.volume = GLvars.walkVol;
			sounder.Stop();
		}
		if (Input.GetKeyDown("up") && !jump)
		{
			AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Sounds/jumpingSound"), transform.position, GLvars.jumpVol);
			jump = true;
		}
		if (jump == @is)
		{
			yMax = GLvars.jumpHeight;
			// yVel only flips to falling once totalY reaches jumpHeight, and only while it still
			// equals the rising speed, so it flips once per jump.
			if (!(totalY < yMax) && yVel == GLvars.jumpSpeed)
			{
				yVel = -GLvars.jumpSpeed;
			}
			// Landing ends the jump only on the way down, so touching ground while rising does not
			// cut a jump short.
			if (GLvars.land == @is && yVel == -GLvars.jumpSpeed)
			{
				jump = false;
				if (GLvars.hookLanded == @is)
				{
					GLvars.hookLanded = false;
					float num39 = hookPos;
					Vector3 vector27 = hook.transform.localPosition;
					vector27.y = num39;
					hook.transform.localPosition = vector27;
					GLvars.jumpHeight = 2f;
				}
				yVel = GLvars.jumpSpeed;
				totalY = 0f;
			}
			else
			{
				Debug.Log("why not going up?");
				float num41 = transform.position.y + yVel;
				Vector3 vector29 = transform.position;
				vector29.y = num41;
				transform.position = vector29;
				if (GLvars.hookLanded == @is)
				{
					// While pulled up by a landed hook, the hook's local y moves opposite to the
					// player's rise so it stays near its world position. 0.335 is the ratio used
					// for that.
					float num43 = hook.transform.localPosition.y - yVel * 0.335f;
					Vector3 vector31 = hook.transform.localPosition;
					vector31.y = num43;
					hook.transform.localPosition = vector31;
				}
				// totalY also counts falling steps, so it drops again on the way down. It is reset to
				// 0 on landing.
				totalY += yVel;
			}
		}
		// Gravity when not jumping: with no ground contact the player falls one jumpSpeed step per
		// frame.
		if (!jump && !GLvars.land)
		{
			Debug.Log("SHIT HAPPENS");
			yVel = -GLvars.jumpSpeed;
			float num45 = transform.position.y + yVel;
			Vector3 vector33 = transform.position;
			vector33.y = num45;
			transform.position = vector33;
		}
		if (GLvars.land == @is)
		{
			// Re-arms yVel for the next jump whenever the player is grounded.
			yVel = GLvars.jumpSpeed;
		}
	}
}
