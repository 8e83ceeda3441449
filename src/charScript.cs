/*
 * Drives the player character each frame: it reads the arrow keys, Space, up and Q, moves the body
 * by fixed steps, animates walk frames, runs sword, gun and hook attacks and a jump-and-fall
 * cycle, and keeps the HUD texts, ammo indicator and health bar in step with GLvars. Start must
 * run first, since it resets the shared GLvars health, gold and landing state and adds the looping
 * walk AudioSource that Update plays and stops. Much of the state passes through static GLvars
 * fields that other scripts also change: land, hookLanded, seen, confused and slow all steer what
 * Update does. The static attack flag is read by hookScript, so a hook only catches while an
 * attack is under way.
 */
using UnityEngine;

public class charScript : MonoBehaviour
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

	public float startY;
	public int Index;
	/// <summary>
	/// totalY is the height climbed since the current jump began; yMax is the target, read from
	/// GLvars.jumpHeight on each jumping frame.
	/// </summary>
	public float totalY, yMax;
	/// <summary>
	/// Vertical step per frame: +jumpSpeed while rising, -jumpSpeed while falling.
	/// </summary>
	public float yVel;
	public bool jump;

	public Sprite girlSprite;
	public Sprite boySprite;
	public Sprite[] boyLeftHold;
	public Sprite[] boyRightHold;
	public Sprite[] girlLeftHold;
	public Sprite[] girlRightHold;
	public Sprite[] boyLeft;
	public Sprite[] boyRight;
	public Sprite[] girlLeft;
	public Sprite[] girlRight;

	public Sprite[] health;
	public GameObject healthBar;
	/// <summary>
	/// Walk frame from 0 to 3, used to index whichever of the eight sprite arrays Update picks.
	/// </summary>
	public int spriteIndex;
	/// <summary>
	/// Static, so it is one value shared by every instance; Update sets it from the arrow keys and
	/// uses it to choose sprites, mirror the weapons and aim bullets.
	/// </summary>
	public static bool facingRight;

	public GameObject gun;
	public GameObject sword;
	public GameObject hook;
	public Sprite[] gunSprite;
	public Sprite[] swordSprite;
	public Sprite[] hookSprite;

	/// <summary>
	/// Sword swing step counter; it climbs to maxCount (GLvars.swordCount) on the way out and back
	/// down to 0 on the way back.
	/// </summary>
	public float count;
	public float maxCount;
	public GameObject bullet;
	public GameObject cloneBullet;

	public GameObject monster;

	/// <summary>
	/// Sword step per frame; positive while thrusting, negated for the return.
	/// </summary>
	public float jab;
	/// <summary>
	/// attack stays true for the length of one attack; left and right permit movement in that world
	/// direction, and Start sets both true.
	/// </summary>
	public static bool attack = false;
	public static bool left;
	public static bool right;
	/// <summary>
	/// Shots fired this life, capped at 8; it also indexes bulletOp for the ammo indicator.
	/// </summary>
	public static int bulletCount;
	public Sprite[] bulletOp;
	public int bulletIndex;
	public GUIText bulletWrite;
	/// <summary>
	/// Resting local y of the hook, saved when a hook attack starts so the hook can be put back.
	/// </summary>
	public float hookPos;
	/// <summary>
	/// +1 when facing right and -1 when facing left; it scales the sword jab.
	/// </summary>
	public int dirMul;

	/// <summary>
	/// A negative gunIndex or hookIndex makes Start leave that weapon's sprite alone.
	/// </summary>
	public static int swordIndex, hookIndex,  gunIndex;
	public int healthIndex;
	public GameObject bulletShow;
	public AudioSource sounder;
	/// <summary>
	/// Scene name that Update reloads on death.
	/// </summary>
	public string level;
	public GUIText rank;
	public GUIText fleeceShow;

	public void  Start (){
		// Takes the first set GLvars level flag as the scene to reload; if none is set, level
		// keeps its prior value.
		if (GLvars.level1 == true)
			level = "level1";
		else if (GLvars.level2 == true)
			level = "level2";
		else if (GLvars.level3 == true)
			level = "level3";
		else if (GLvars.level4 == true)
			level = "level4";
		else if (GLvars.level5 == true)
			level = "level5";
		else if (GLvars.level6 == true)
			level = "level6";
		else if (GLvars.level7 == true)
			level = "level7";
		else if (GLvars.level8 == true) {
			level = "level8";
			GLvars.level8Started = true;
		}

		// Nothing here clears level8Started, so the rank text also shows on any level started
		// after level 8 has begun.
		if (GLvars.level8Started == true)
			rank.text = "Rank: Mutineer";
		
		bulletIndex = 0;
		healthIndex = 0;
		jump = false;
		// Every start resets shared health, gold and landing state, including solidScript's ground
		// counter.
		GLvars.charHealth = 100;
		GLvars.gold = 0;
		GLvars.land = false;
		solidScript.grounds = 0;

		// The walk sound loops on its own source so that Update can Play it on key down and Stop
		// it on key up.
		sounder = gameObject.AddComponent("AudioSource") as AudioSource;
		sounder.clip = Resources.Load("Sounds/walkingSound") as AudioClip;
		sounder.volume = GLvars.walkVol;
		sounder.loop = true;

		totalY = 0;
		jump = false;
		// Jumps begin rising, so yVel starts at +jumpSpeed.
		yVel = GLvars.jumpSpeed;
		count = 0;
		attack = false;
		maxCount = 0;
		jab = GLvars.swordSpeed;
		right = true;
		left = true;

		bulletCount = 0;
		spriteIndex = 0;
		((SpriteRenderer) sword.GetComponent(typeof(SpriteRenderer))).sprite = swordSprite[swordIndex];
		if (gunIndex >= 0)
			((SpriteRenderer) gun.GetComponent(typeof(SpriteRenderer))).sprite = gunSprite[gunIndex];
		if (hookIndex >= 0)
			((SpriteRenderer) hook.GetComponent(typeof(SpriteRenderer))).sprite = hookSprite[hookIndex];

		dirMul = 1;
		facingRight = true;

		// A female player starts on the first right-facing walk frame and a male one on boySprite;
		// Update replaces either from the frame arrays on its first run.
		if (GLvars.characterGender == "female")
			 ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = girlRight[0];
		if (GLvars.characterGender == "male")
			 ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = boySprite;

		startY = transform.position.y;
	}

	public void  Update (){
		if (GLvars.fleeceGot == true)
			fleeceShow.enabled = true;
	
		// confused and slow only last while GLvars.seen is true; otherwise they are cleared every
		// frame.
		if (!GLvars.seen)
		{
			GLvars.confused = false;
			GLvars.slow = false;
		}
		
		// The ammo indicator shows bulletOp[bulletCount] for 0 to 7 shots. It hides at 8 shots, or
		// when no gun is owned, except in level1.
		if (bulletCount < 8 && gunIndex >= 0)
		{
			bulletShow.renderer.enabled = true;
			bulletIndex = bulletCount;
			((SpriteRenderer) bulletShow.GetComponent(typeof(SpriteRenderer))).sprite = bulletOp[bulletIndex];
		}
		if (bulletCount == 8 || (gunIndex < 0 && GLvars.level1 != true))
			bulletShow.renderer.enabled = false;
		
		if (GLvars.level8 != true)
			treasure.text = "Treasure: " + GLvars.gold.ToString() + "/" + GLvars.totalGold.ToString();
		
		// Maps health in 5..100 to health[0..19], so 100 gives 19 and 50 gives 9. At 0 or below,
		// healthIndex keeps its last value. Health from 1 to 4 gives 0 too.
		if (GLvars.charHealth > 0 && GLvars.charHealth <= 100)
			healthIndex = Mathf.Max(GLvars.charHealth / 5 - 1, 0);
		((SpriteRenderer) healthBar.GetComponent(typeof(SpriteRenderer))).sprite = health[healthIndex];
		
		// Publishes the position every frame for code that reads GLvars.playerX and playerY.
		GLvars.playerX = transform.position.x;
		GLvars.playerY = transform.position.y;
		
		
		// Picks one of eight sprite sets by gender, by facing and by whether any weapon is held,
		// each indexed by spriteIndex.
		if (GLvars.characterGender == "female" && facingRight == true && GLvars.currWeapon == "unequipped")
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = girlRight[spriteIndex];
		if (GLvars.characterGender == "female" && facingRight == false && GLvars.currWeapon == "unequipped")
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = girlLeft[spriteIndex];
		if (GLvars.characterGender == "male" && facingRight == true && GLvars.currWeapon == "unequipped")
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = boyRight[spriteIndex];
		if (GLvars.characterGender == "male" && facingRight == false && GLvars.currWeapon == "unequipped")
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = boyLeft[spriteIndex];
	
		if (GLvars.characterGender == "female" && facingRight == true && GLvars.currWeapon != "unequipped")
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = girlRightHold[spriteIndex];
		if (GLvars.characterGender == "female" && facingRight == false && GLvars.currWeapon != "unequipped")
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = girlLeftHold[spriteIndex];
		if (GLvars.characterGender == "male" && facingRight == true && GLvars.currWeapon != "unequipped")
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = boyRightHold[spriteIndex];
		if (GLvars.characterGender == "male" && facingRight == false && GLvars.currWeapon != "unequipped")
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = boyLeftHold[spriteIndex];

		// On death, level8 loads the map and every other level reloads the current scene.
		if (GLvars.charHealth <= 0)
		{
			// Marks the level lost and drops the weapon before the scene changes.
			GLvars.wonLevel = false;
		 	GLvars.resetIns = true; 
			GLvars.currWeapon = "unequipped";
			if (GLvars.level8 == true)
			 	Application.LoadLevel("map");
			else
				Application.LoadLevel(level);
		}

		// Each weapon state sets the move speed (0.02 when slow, otherwise 0.035 when armed or
		// 0.05 when unarmed) and shows only the held weapon; the gun's collider is not toggled
		// here.
		if (GLvars.currWeapon == "sword")
		{
			if (GLvars.slow == true)
				GLvars.charSpeed = 0.02f;
			else
				GLvars.charSpeed = 0.035f;
			
			sword.renderer.enabled = true;
			sword.collider.enabled = true;
			gun.renderer.enabled = false;
			hook.renderer.enabled = false;
			hook.collider.enabled = false;
		}
		
		if (GLvars.currWeapon == "gun")
		{			
			if (GLvars.slow == true)
				GLvars.charSpeed = 0.02f;
			else
				GLvars.charSpeed = 0.035f;
			
			gun.renderer.enabled = true;
			sword.renderer.enabled = false;
			sword.collider.enabled = false;
			hook.renderer.enabled = false;
			hook.collider.enabled = false;
		}
		
		if (GLvars.currWeapon == "hook")
		{
			if (GLvars.slow == true)
				GLvars.charSpeed = 0.02f;
			else
				GLvars.charSpeed = 0.035f;
			
			hook.renderer.enabled = true;
			hook.collider.enabled = true;
			sword.collider.enabled = false;
			sword.renderer.enabled = false;
			gun.renderer.enabled = false;
		}

		if (GLvars.currWeapon == "unequipped")
		{
			if (GLvars.slow == true)
				GLvars.charSpeed = 0.02f;
			else
				GLvars.charSpeed = 0.05f;
				
			hook.renderer.enabled = false;
			hook.collider.enabled = false;
			sword.collider.enabled = false;
			sword.renderer.enabled = false;
			gun.renderer.enabled = false;
		}
		
		// Space starts an attack only when none is running. The attack is cancelled on the same
		// frame when unarmed, or when the gun has fired all 8 shots.
		if (Input.GetKeyDown(KeyCode.Space) && !attack)
		{
			attack = true;
			if (GLvars.currWeapon == "hook")
				hookPos = hook.transform.localPosition.y;
			if (GLvars.currWeapon == "sword")
				AudioSource.PlayClipAtPoint(Resources.Load("Sounds/swordSound") as AudioClip, transform.position, GLvars.swordVol);
			if ((bulletCount == 8 && GLvars.currWeapon == "gun") || GLvars.currWeapon == "unequipped")
				attack = false;
		}

		// The hook rises by hookSpeed per frame until it passes hookPos + hookHeight or hookScript
		// reports that it hit an obstacle.
		if (attack == true && GLvars.currWeapon == "hook" && GLvars.hookLanded != true)
		{
			if (hook.transform.localPosition.y <= hookPos + GLvars.hookHeight)
				hook.transform.localPosition = new Vector3(hook.transform.localPosition.x, hook.transform.localPosition.y + GLvars.hookSpeed, hook.transform.localPosition.z);
		}

		// A caught hook turns into a jump whose height takes the body to 1 above the hook; for
		// example, a hook at y 5 and a player at y 2 give a jumpHeight of 4.
		if (attack == true && GLvars.currWeapon == "hook" && GLvars.hookLanded == true)
		{
			GLvars.jumpHeight = hook.transform.position.y - transform.position.y + 1;
			Debug.Log("Oh shit");
			jump = true;
			attack = false;
		}
		else if (attack == true && GLvars.currWeapon == "hook" && GLvars.hookLanded != true)
		{
			// Reaching the top without a catch ends the attack and snaps the hook back. With
			// hookPos 0, hookHeight 1 and hookSpeed 0.25, the hook climbs for four frames and
			// resets on the fourth.
			if (hook.transform.localPosition.y >= hookPos + GLvars.hookHeight)
			{
				attack = false;
				hook.transform.localPosition = new Vector3(hook.transform.localPosition.x, hookPos, hook.transform.localPosition.z);
			}
		}
		
		// Fires one shot per Space press while bulletCount is below GLvars.bulletCount;
		// bulletCount itself stops at 8.
		if (attack == true && GLvars.currWeapon == "gun" && bulletCount < GLvars.bulletCount)
		{
			AudioSource.PlayClipAtPoint(Resources.Load("Sounds/gunSound") as AudioClip, transform.position, GLvars.gunVol);
			if (bulletCount < 8)
				bulletCount++;
			if (bulletCount < 8 && gunIndex >= 0)
			{
				bulletShow.renderer.enabled = true;
				bulletIndex = bulletCount;
				((SpriteRenderer) bulletShow.GetComponent(typeof(SpriteRenderer))).sprite = bulletOp[bulletIndex];
			}
			if (bulletCount == 8)
				bulletShow.renderer.enabled = false;
			// bulletScript.right is static and is set just before Instantiate, so it holds the
			// current facing when the new bullet spawns.
			if (facingRight == true)
			{
				bulletScript.right = true;
				// Spawns the bullet 0.4 ahead of the gun on the facing side, at z -0.4.
				Instantiate(bullet, new Vector3((gun.transform.position.x + 0.4f), gun.transform.position.y, -0.4f), Quaternion.identity);
			}
			else
			{
				bulletScript.right = false;
				Instantiate(bullet, new Vector3((gun.transform.position.x - 0.4f), gun.transform.position.y, -0.4f), Quaternion.identity);
			}
			attack = false;
		}
		
		// The sword swing spans several frames: count rises by one per frame as the sword moves
		// out by jab, jab flips sign at maxCount, and count then falls back. With swordCount 3,
		// the sword moves out for three frames and back for three, and the attack ends on the
		// seventh frame, when count is 0 and jab is negative.
		if (attack == true && GLvars.currWeapon == "sword")
		{
			maxCount = GLvars.swordCount;
			if (facingRight == true)
				dirMul = 1;
			else
				dirMul = -1;
			if (count >= maxCount)
				if (jab > 0)
					jab = -GLvars.swordSpeed;
			// count only steps by whole numbers from 0, so the == 0 test is exact.
			if ((count == 0 && jab < 0))
			{
				attack = false;
				jab = GLvars.swordSpeed;
			}
			else
			{
				sword.transform.position = new Vector3((sword.transform.position.x + dirMul * jab), sword.transform.position.y, sword.transform.position.z);
				if (jab > 0)
					count = count + 1;
				if (jab < 0)
					count = count - 1;
			}
		}

		// Q leaves for the map scene at any time.
		if (Input.GetKeyDown("q"))
		{
			GLvars.monsterDead = false;
			Application.LoadLevel("map");
		}

		// The looping walk sound starts on the press and stops in the key-up block below.
		if (Input.GetKeyDown("left") || Input.GetKeyDown("right"))
		{
			sounder.volume = GLvars.walkVol;
			sounder.Play();
		}

		// When confused, the arrow keys swap, so left faces right and right faces left. If both
		// keys are held, right is applied last.
		if (Input.GetKey("left"))
		{
			if (GLvars.confused == true)
				facingRight = true;
			else if (!GLvars.confused)
				facingRight = false;
		}

		if (Input.GetKey("right"))
		{
			if (GLvars.confused == true)
				facingRight = false;
			else if (!GLvars.confused)
				facingRight = true;
		}

		// Mirrors the weapons by setting the sign of their local x to the facing side and
		// rewriting the y component of each rotation.
		if (facingRight == false)
		{
			gun.transform.localPosition = new Vector3(-Mathf.Abs(gun.transform.localPosition.x), gun.transform.localPosition.y, gun.transform.localPosition.z);
			Quaternion gunRotation = gun.transform.rotation;
			gunRotation.y = 0;
			gun.transform.rotation = gunRotation;
			hook.transform.localPosition = new Vector3(-Mathf.Abs(hook.transform.localPosition.x), hook.transform.localPosition.y, hook.transform.localPosition.z);
			Quaternion hookRotation = hook.transform.rotation;
			hookRotation.y = 0;
			hook.transform.rotation = hookRotation;
			sword.transform.localPosition = new Vector3(-Mathf.Abs(sword.transform.localPosition.x), sword.transform.localPosition.y, sword.transform.localPosition.z);
			Quaternion swordRotation = sword.transform.rotation;
			swordRotation.y = 0;
			sword.transform.rotation = swordRotation;
		}
		
		if (facingRight == true)
		{
			gun.transform.localPosition = new Vector3(Mathf.Abs(gun.transform.localPosition.x), gun.transform.localPosition.y, gun.transform.localPosition.z);
			Quaternion gunRotation = gun.transform.rotation;
			gunRotation.y = 180;
			gun.transform.rotation = gunRotation;
			hook.transform.localPosition = new Vector3(Mathf.Abs(hook.transform.localPosition.x), hook.transform.localPosition.y, hook.transform.localPosition.z);
			Quaternion hookRotation = hook.transform.rotation;
			hookRotation.y = 180;
			hook.transform.rotation = hookRotation;
			sword.transform.localPosition = new Vector3(Mathf.Abs(sword.transform.localPosition.x), sword.transform.localPosition.y, sword.transform.localPosition.z);
			Quaternion swordRotation = sword.transform.rotation;
			swordRotation.y = 180;
			sword.transform.rotation = swordRotation;
		}
		
		// Movement is a fixed charSpeed per frame, inverted when confused and gated by the left or
		// right flag for the world direction moved. It is blocked while attacking and while a hook
		// has caught.
		if (GLvars.confused == true)
		{
			if (Input.GetKey("left") && right == true && !attack && !GLvars.hookLanded)
			{
				transform.position = new Vector3((transform.position.x + GLvars.charSpeed), transform.position.y, transform.position.z);
				// Advances the walk frame every eighth frame, cycling from 0 to 3.
				if (Time.frameCount % 8 == 0)
				{
					spriteIndex++;
					spriteIndex = spriteIndex % 4;
				}
			}

			if (Input.GetKey("right") && left == true && !attack && !GLvars.hookLanded)
			{
				transform.position = new Vector3((transform.position.x - GLvars.charSpeed), transform.position.y, transform.position.z);
				if (Time.frameCount % 8 == 0)
				{
					spriteIndex++;
					spriteIndex = spriteIndex % 4;
				}
			}
		}
		else if (!GLvars.confused)
		{
			if (Input.GetKey("left") && left == true && !attack && !GLvars.hookLanded)
			{
				transform.position = new Vector3((transform.position.x - GLvars.charSpeed), transform.position.y, transform.position.z);
				if (Time.frameCount % 8 == 0)
				{
					spriteIndex++;
					spriteIndex = spriteIndex % 4;
				}
			}

			if (Input.GetKey("right") && right == true && !attack && !GLvars.hookLanded)
			{
				transform.position = new Vector3((transform.position.x + GLvars.charSpeed), transform.position.y, transform.position.z);
				if (Time.frameCount % 8 == 0)
				{
					spriteIndex++;
					spriteIndex = spriteIndex % 4;
				}
			}
		}

		// Releasing either arrow resets the standing frame and stops the walk sound.
		if (Input.GetKeyUp("right") || Input.GetKeyUp("left"))
		{
			spriteIndex = 0;
			sounder.volume = GLvars.walkVol;
			sounder.Stop();
		}

		// Up starts a jump only when none is in progress.
		if (Input.GetKeyDown("up") && !jump)
		{
			AudioSource.PlayClipAtPoint(Resources.Load("Sounds/jumpingSound") as AudioClip, transform.position, GLvars.jumpVol);
			jump = true;
		}

		// The jump rises by jumpSpeed per frame until totalY reaches jumpHeight, then falls until
		// GLvars.land is true. With jumpSpeed 0.1 and jumpHeight 2, that is about 20 frames up.
		if (jump == true)
		{
			yMax = GLvars.jumpHeight;

			if (totalY >= yMax && yVel == GLvars.jumpSpeed)
				yVel = -GLvars.jumpSpeed;

			// Landing only counts on the way down, so touching ground while rising doesn't end the
			// jump.
			if (GLvars.land == true && yVel == -GLvars.jumpSpeed)
			{
				jump = false;
				// After a hook jump, the hook goes back to its rest position and jumpHeight
				// returns to 2.
				if (GLvars.hookLanded == true)
				{
					GLvars.hookLanded = false;
					hook.transform.localPosition = new Vector3(hook.transform.localPosition.x, hookPos, hook.transform.localPosition.z);
					GLvars.jumpHeight = 2;
				}	
				yVel = GLvars.jumpSpeed;
				totalY = 0;
			}
			else
			{
				Debug.Log("why not going up?");
				transform.position = new Vector3(transform.position.x, transform.position.y + yVel, transform.position.z);
				// During a hook jump, the hook moves against the body by 0.335 of each step.
				if (GLvars.hookLanded == true)
					hook.transform.localPosition = new Vector3(hook.transform.localPosition.x, hook.transform.localPosition.y + yVel * -0.335f, hook.transform.localPosition.z);			
				totalY += yVel;
			}			
		}
		
		// With no jump and no ground, the body falls by jumpSpeed per frame.
		if (jump == false && GLvars.land == false)
		{
			Debug.Log("SHIT HAPPENS");
			yVel = -GLvars.jumpSpeed;
			transform.position = new Vector3(transform.position.x, transform.position.y + yVel, transform.position.z);
		}
		// Standing on ground sets yVel upward again, so the next jump rises and the peak test,
		// which needs yVel == jumpSpeed, can fire.
		if (GLvars.land == true)
			yVel = GLvars.jumpSpeed;
	}
}
