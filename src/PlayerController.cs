/*
 * Drives the player character each frame. It reads keyboard input for walking, jumping and
 * attacking with a sword, gun or hook, moves the player and weapon objects directly through their
 * transforms, and swaps sprites for walk frames, health and ammo. Most state is shared through
 * static fields of GLvars: Start resets them for the scene, and Update reads them (gender, weapon,
 * status flags, tuning values) and writes some back (player position, charSpeed, jumpHeight).
 * Update runs in a fixed order: HUD, death check, weapon visibility and speed, attack start and
 * progress, facing, horizontal movement, then jump and fall. Attacks span several frames through
 * the static attack flag.
 */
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
	/// <summary>
	/// Height gained in the current jump; it is compared with GLvars.jumpHeight to decide when the
	/// rise turns into a fall.
	/// </summary>
	public float totalY = 0f;
	public float yMax = 0f;
	/// <summary>
	/// Vertical step per frame, kept at exactly +GLvars.jumpSpeed or -GLvars.jumpSpeed, because the
	/// jump code tests it with == against those values.
	/// </summary>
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
	/// <summary>
	/// Frames the sword has moved outward in the current jab; it counts up to maxCount and back
	/// down to 0.
	/// </summary>
	public float count = 0f;
	public float maxCount = 0f;
	public GameObject bullet = null;
	public GameObject cloneBullet = null;
	public GameObject monster = null;
	/// <summary>
	/// Sword step per frame, positive while thrusting and negative while pulling back.
	/// </summary>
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
	/// <summary>
	/// Local y of the hook when the current hook attack began; the hook is snapped back to it.
	/// </summary>
	public float hookPos = 0f;
	/// <summary>
	/// +1 or -1 by facing, so the sword jab moves away from the player on either side.
	/// </summary>
	public int dirMul = 0;
	/// <summary>
	/// Static selections into swordSprite, gunSprite and hookSprite; a negative gun or hook index
	/// skips that sprite and hides the ammo display.
	/// </summary>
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
		// Takes the first true GLvars level flag in order level1 to level8 as the scene name to
		// reload on death; if none is set, level stays null.
		if (GLvars.level1 == true)
		{
			level = "level1";
		}
		else
		{
			if (GLvars.level2 == true)
			{
				level = "level2";
			}
			else
			{
				if (GLvars.level3 == true)
				{
					level = "level3";
				}
				else
				{
					if (GLvars.level4 == true)
					{
						level = "level4";
					}
					else
					{
						if (GLvars.level5 == true)
						{
							level = "level5";
						}
						else
						{
							if (GLvars.level6 == true)
							{
								level = "level6";
							}
							else
							{
								if (GLvars.level7 == true)
								{
									level = "level7";
								}
								else
								{
									if (GLvars.level8 == true)
									{
										level = "level8";
										GLvars.level8Started = true;
									}
								}
							}
						}
					}
				}
			}
		}
		// level8Started stays set in GLvars, so the rank text also appears on later loads once
		// level 8 has begun.
		if (GLvars.level8Started == true)
		{
			rank.text = "Rank: Mutineer";
		}
		bulletIndex = 0;
		healthIndex = 0;
		jump = false;
		// Resets health, gold and the ground state at each scene load so nothing carries over from
		// a failed or earlier level.
		GLvars.charHealth = 100;
		GLvars.gold = 0;
		GLvars.land = false;
		solidScript.grounds = 0;
		// Looping walking sound; Update starts it on an arrow key press and stops it on release.
		sounder = (AudioSource)gameObject.AddComponent("AudioSource");
		sounder.clip = (AudioClip)Resources.Load("Sounds/walkingSound");
		sounder.volume = GLvars.walkVol;
		sounder.loop = true;
		totalY = 0;
		jump = false;
		// A jump starts rising, so yVel begins at +jumpSpeed; the sword jab starts outward.
		yVel = GLvars.jumpSpeed;
		count = 0;
		attack = false;
		maxCount = 0;
		jab = GLvars.swordSpeed;
		right = true;
		left = true;
		bulletCount = 0;
		spriteIndex = 0;
		((SpriteRenderer)sword.GetComponent(typeof(SpriteRenderer))).sprite = swordSprite[swordIndex];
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
		startY = transform.position.y;
	}

	public void Update()
	{
		if (GLvars.fleeceGot == true)
		{
			fleeceShow.enabled = true;
		}
		// When GLvars.seen is false, confusion and slowness are cleared every frame, so those
		// effects last only while it stays true.
		if (!GLvars.seen)
		{
			GLvars.confused = false;
			GLvars.slow = false;
		}
		// Ammo sprite index equals shots fired, e.g. 3 shots shows bulletOp[3]; bulletOp needs at
		// least 8 entries.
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
		if (GLvars.level8 != true)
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
		// Publishes the player position each frame for other scripts that read GLvars.
		GLvars.playerX = transform.position.x;
		GLvars.playerY = transform.position.y;
		// Eight branches pick the body sprite by gender, facing and whether a weapon is held; at
		// most one matches, and spriteIndex (0 to 3) picks the walk frame.
		if (GLvars.characterGender == "female" && facingRight == true && GLvars.currWeapon == "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = girlRight[spriteIndex];
		}
		if (GLvars.characterGender == "female" && !facingRight && GLvars.currWeapon == "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = girlLeft[spriteIndex];
		}
		if (GLvars.characterGender == "male" && facingRight == true && GLvars.currWeapon == "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = boyRight[spriteIndex];
		}
		if (GLvars.characterGender == "male" && !facingRight && GLvars.currWeapon == "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = boyLeft[spriteIndex];
		}
		if (GLvars.characterGender == "female" && facingRight == true && GLvars.currWeapon != "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = girlRightHold[spriteIndex];
		}
		if (GLvars.characterGender == "female" && !facingRight && GLvars.currWeapon != "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = girlLeftHold[spriteIndex];
		}
		if (GLvars.characterGender == "male" && facingRight == true && GLvars.currWeapon != "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = boyRightHold[spriteIndex];
		}
		if (GLvars.characterGender == "male" && !facingRight && GLvars.currWeapon != "unequipped")
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = boyLeftHold[spriteIndex];
		}
		// At zero health the player reloads the current level, or the map when on level 8, and
		// loses the equipped weapon.
		if (GLvars.charHealth <= 0)
		{
			GLvars.wonLevel = false;
			GLvars.resetIns = true;
			GLvars.currWeapon = "unequipped";
			if (GLvars.level8 == true)
			{
				Application.LoadLevel("map");
			}
			else
			{
				Application.LoadLevel(level);
			}
		}
		// Each weapon case shows only its own object and turns off the colliders of the others;
		// speed is 0.035 armed, 0.05 unarmed, 0.02 when slowed.
		if (GLvars.currWeapon == "sword")
		{
			if (GLvars.slow == true)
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
			if (GLvars.slow == true)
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
			if (GLvars.slow == true)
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
			if (GLvars.slow == true)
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
		// Space starts an attack only when none is running; the hook records its resting height
		// first so it can return there.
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
			// The && binds first, so the attack is cancelled for a gun with 8 shots spent, or for
			// any unequipped press.
			if (bulletCount == 8 && GLvars.currWeapon == "gun" || GLvars.currWeapon == "unequipped")
			{
				attack = false;
			}
		}
		// The hook rises by hookSpeed each frame until it is hookHeight above where it started.
		if (attack == true && GLvars.currWeapon == "hook" && GLvars.hookLanded != true)
		{
			if (hook.transform.localPosition.y <= hookPos + GLvars.hookHeight)
			{
				Vector3 hookPosition = hook.transform.localPosition;
				hookPosition.y = hook.transform.localPosition.y + GLvars.hookSpeed;
				hook.transform.localPosition = hookPosition;
			}
		}
		// When another script sets hookLanded, the jump height becomes the gap from player to hook
		// plus 1, so the jump below pulls the player up to it.
		if (attack == true && GLvars.currWeapon == "hook" && GLvars.hookLanded == true)
		{
			GLvars.jumpHeight = hook.transform.position.y - transform.position.y + 1f;
			Debug.Log("Oh shit");
			jump = true;
			attack = false;
		}
		else
		{
			// If the hook reaches full height without landing, the attack ends and the hook snaps
			// back down.
			if (attack == true && GLvars.currWeapon == "hook" && GLvars.hookLanded != true)
			{
				if (hook.transform.localPosition.y >= hookPos + GLvars.hookHeight)
				{
					attack = false;
					Vector3 hookPosition = hook.transform.localPosition;
					hookPosition.y = hookPos;
					hook.transform.localPosition = hookPosition;
				}
			}
		}
		// One shot per Space press, limited by GLvars.bulletCount and by the cap of 8; attack is
		// cleared in the same frame.
		if (attack == true && GLvars.currWeapon == "gun" && bulletCount < GLvars.bulletCount)
		{
			AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Sounds/gunSound"), transform.position, GLvars.gunVol);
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
			// bulletScript.right is static and set just before Instantiate, so the new bullet
			// takes its direction from it; it spawns 0.4 ahead of the gun.
			if (facingRight == true)
			{
				bulletScript.right = true;
				Instantiate(bullet, new Vector3(gun.transform.position.x + 0.4f, gun.transform.position.y, -0.4f), Quaternion.identity);
			}
			else
			{
				bulletScript.right = false;
				Instantiate(bullet, new Vector3(gun.transform.position.x - 0.4f, gun.transform.position.y, -0.4f), Quaternion.identity);
			}
			attack = false;
		}
		// Jab cycle with swordCount 3: frames 1 to 3 move out and count 0 to 3, frame 4 flips jab,
		// frames 4 to 6 move back to count 0, frame 7 ends the attack, so the sword returns to its
		// start.
		if (attack == true && GLvars.currWeapon == "sword")
		{
			maxCount = GLvars.swordCount;
			if (facingRight == true)
			{
				dirMul = 1;
			}
			else
			{
				dirMul = -1;
			}
			if (count >= maxCount && jab > 0)
			{
				jab = -GLvars.swordSpeed;
			}
			if (count == 0 && jab < 0)
			{
				attack = false;
				jab = GLvars.swordSpeed;
			}
			else
			{
				Vector3 swordPosition = sword.transform.position;
				swordPosition.x = sword.transform.position.x + dirMul * jab;
				sword.transform.position = swordPosition;
				if (jab > 0)
				{
					count += 1f;
				}

				if (jab < 0)
				{
					count -= 1f;
				}
			}
		}
		// Q leaves for the map screen at any time and clears monsterDead.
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
		// While confused, the arrow keys set the opposite facing.
		if (Input.GetKey("left"))
		{
			if (GLvars.confused == true)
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
			if (GLvars.confused == true)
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
		// Moves each weapon to the side the player faces by forcing the sign of its local x
		// offset.
		if (!facingRight)
		{
			Vector3 gunPosition = gun.transform.localPosition;
			gunPosition.x = -Mathf.Abs(gun.transform.localPosition.x);
			gun.transform.localPosition = gunPosition;
			Quaternion gunRotation = gun.transform.rotation;
			gunRotation.y = 0;
			gun.transform.rotation = gunRotation;
			Vector3 hookPosition = hook.transform.localPosition;
			hookPosition.x = -Mathf.Abs(hook.transform.localPosition.x);
			hook.transform.localPosition = hookPosition;
			Quaternion hookRotation = hook.transform.rotation;
			hookRotation.y = 0;
			hook.transform.rotation = hookRotation;
			Vector3 swordPosition = sword.transform.localPosition;
			swordPosition.x = -Mathf.Abs(sword.transform.localPosition.x);
			sword.transform.localPosition = swordPosition;
			Quaternion swordRotation = sword.transform.rotation;
			swordRotation.y = 0;
			sword.transform.rotation = swordRotation;
		}
		if (facingRight == true)
		{
			Vector3 gunPosition = gun.transform.localPosition;
			gunPosition.x = Mathf.Abs(gun.transform.localPosition.x);
			gun.transform.localPosition = gunPosition;
			Quaternion gunRotation = gun.transform.rotation;
			gunRotation.y = 180;
			gun.transform.rotation = gunRotation;
			Vector3 hookPosition = hook.transform.localPosition;
			hookPosition.x = Mathf.Abs(hook.transform.localPosition.x);
			hook.transform.localPosition = hookPosition;
			Quaternion hookRotation = hook.transform.rotation;
			hookRotation.y = 180;
			hook.transform.rotation = hookRotation;
			Vector3 swordPosition = sword.transform.localPosition;
			swordPosition.x = Mathf.Abs(sword.transform.localPosition.x);
			sword.transform.localPosition = swordPosition;
			Quaternion swordRotation = sword.transform.rotation;
			swordRotation.y = 180;
			sword.transform.rotation = swordRotation;
		}
		// While confused, left moves +x and right moves -x; the left and right flags gate the
		// actual direction moved, not the key pressed.
		if (GLvars.confused == true)
		{
			if (Input.GetKey("left") && right == true && !attack && !GLvars.hookLanded)
			{
				Vector3 position = transform.position;
				position.x = transform.position.x + GLvars.charSpeed;
				transform.position = position;
				// The walk frame advances every 8th frame and cycles 0 to 3, so each walk sprite
				// array needs at least 4 entries.
				if (Time.frameCount % 8 == 0)
				{
					spriteIndex++;
					spriteIndex %= 4;
				}
			}
			if (Input.GetKey("right") && left == true && !attack && !GLvars.hookLanded)
			{
				Vector3 position = transform.position;
				position.x = transform.position.x - GLvars.charSpeed;
				transform.position = position;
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
				if (Input.GetKey("left") && left == true && !attack && !GLvars.hookLanded)
				{
					Vector3 position = transform.position;
					position.x = transform.position.x - GLvars.charSpeed;
					transform.position = position;
					if (Time.frameCount % 8 == 0)
					{
						spriteIndex++;
						spriteIndex %= 4;
					}
				}
				if (Input.GetKey("right") && right == true && !attack && !GLvars.hookLanded)
				{
					Vector3 position = transform.position;
					position.x = transform.position.x + GLvars.charSpeed;
					transform.position = position;
					if (Time.frameCount % 8 == 0)
					{
						spriteIndex++;
						spriteIndex %= 4;
					}
				}
			}
		}
		// Releasing either arrow resets the walk frame and stops the walking sound, even if the
		// other arrow is still held.
		if (Input.GetKeyUp("right") || Input.GetKeyUp("left"))
		{
			spriteIndex = 0;
			sounder.volume = GLvars.walkVol;
			sounder.Stop();
		}
		// Pressing up in mid-fall leaves yVel at -jumpSpeed, so that jump only keeps falling until
		// landing.
		if (Input.GetKeyDown("up") && !jump)
		{
			AudioSource.PlayClipAtPoint((AudioClip)Resources.Load("Sounds/jumpingSound"), transform.position, GLvars.jumpVol);
			jump = true;
		}
		if (jump == true)
		{
			yMax = GLvars.jumpHeight;
			// The rise turns into a fall once totalY reaches jumpHeight.
			if (totalY >= yMax && yVel == GLvars.jumpSpeed)
			{
				yVel = -GLvars.jumpSpeed;
			}
			// Landing ends a jump only while falling, so a land flag set during the rise does not
			// cut it short; a hook jump also resets the hook and jumpHeight to 2.
			if (GLvars.land == true && yVel == -GLvars.jumpSpeed)
			{
				jump = false;
				if (GLvars.hookLanded == true)
				{
					GLvars.hookLanded = false;
					Vector3 hookPosition = hook.transform.localPosition;
					hookPosition.y = hookPos;
					hook.transform.localPosition = hookPosition;
					GLvars.jumpHeight = 2f;
				}
				yVel = GLvars.jumpSpeed;
				totalY = 0f;
			}
			else
			{
				Debug.Log("why not going up?");
				Vector3 position = transform.position;
				position.y = transform.position.y + yVel;
				transform.position = position;
				// During a hook jump, the hook's local y moves opposite to the player's by 0.335
				// of each step.
				if (GLvars.hookLanded == true)
				{
					Vector3 hookPosition = hook.transform.localPosition;
					hookPosition.y = hook.transform.localPosition.y - yVel * 0.335f;
					hook.transform.localPosition = hookPosition;
				}
				totalY += yVel;
			}
		}
		// Outside a jump the player falls at jumpSpeed per frame until GLvars.land is set.
		if (!jump && !GLvars.land)
		{
			Debug.Log("SHIT HAPPENS");
			yVel = -GLvars.jumpSpeed;
			Vector3 position = transform.position;
			position.y = transform.position.y + yVel;
			transform.position = position;
		}
		// On the ground, yVel is reset to +jumpSpeed so the next jump starts rising.
		if (GLvars.land == true)
		{
			yVel = GLvars.jumpSpeed;
		}
	}
}
