/*
 * Drives the on-screen tutorial and story text for each island. Every frame it reads shared GLvars
 * flags and key presses, picks the hint string for whichever level flag is set, and switches the
 * renderers of the portrait and backdrop objects it holds on or off. Start resets the tutorial
 * progress flags and the two static flags, so each scene load begins at the first hint. Update
 * also writes GLvars.totalGold and clears or sets shared flags such as monsterDead, resetIns, ask,
 * pauseMon and currWeapon, so other scripts that read them see its changes. In levels 2 to 8,
 * pressing 'x' sets the static closed flag, and the intro and retry checks of those levels test
 * that flag before writing text.
 */
using UnityEngine;

[System.Serializable]
public class instructionScript : MonoBehaviour {
	public GUIText instructionText;
	/// <summary>
	/// moved and jumped record the first two level-1 tutorial steps. Once set, they stay true until
	/// a resetIns rewind clears them.
	/// </summary>
	public bool moved;
	public bool jumped;
	public bool swordSelect;
	/// <summary>
	/// Set by the first space press in level 2 while the panel is open. While it is true, the two
	/// weapon-pick hints there are no longer written.
	/// </summary>
	public bool shot;
	/// <summary>
	/// Static, so one value is shared by every instance of this script. True means the player
	/// dismissed the panel with 'x'. Start sets it back to false.
	/// </summary>
	[System.NonSerialized]
	public static bool closed;
	public GameObject lancaster;
	public GameObject davey;
	public GameObject back;
	/// <summary>
	/// Copy of GLvars.currWeapon taken when the level-8 offer opens. Only a name other than
	/// "unequipped" is stored, so the offer branch running again on later frames does not overwrite
	/// it with "unequipped".
	/// </summary>
	public string weapon;
	/// <summary>
	/// Set by a 'y' or 'n' answer to the level-8 offer. The 'm' key sets it back to false.
	/// </summary>
	public bool answered;
	[System.NonSerialized]
	public static bool won;
	/// <summary>
	/// Level-4 flag set the first time the hook lands. It turns off the three earlier hook hints so
	/// the success text stays.
	/// </summary>
	public bool landed;
	public GameObject cap;
	public GameObject monster;
	public instructionScript()
	{
	}
	
	/// <summary>
	/// Runs once per scene load. It rewinds all progress flags so hints start from the first step,
	/// and it shows the movement hint. The gold target of 20 set here is replaced every frame by
	/// the active level block in Update.
	/// </summary>
	public virtual void Start()
	{
		this.landed = false;

		instructionScript.won = false;
		this.answered = false;
		this.swordSelect = false;
		this.moved = false;
		this.jumped = false;
		this.instructionText.text = "Press the right and left \n arrow keys to move";
		GLvars.totalGold = 20;
		this.shot = false;
		instructionScript.closed = false;
	}
	
	/// <summary>
	/// Runs every frame. None of the flags it reads are consumed by reading, so a hint is rewritten
	/// every frame while its condition holds. Key presses are seen only on the single frame
	/// GetKeyDown reports them.
	/// </summary>
	public virtual void Update()
	{
		// Each level block below checks a separate GLvars flag; if two were set at once, both
		// would run and the later block's text would win.
		// Later checks in this block override earlier ones in the same frame, so the hint shown is
		// the furthest step reached, not the latest key pressed.
		if (GLvars.level1 == true)
		{
			// Written every frame, so the gold target always matches the active level block.
			GLvars.totalGold = 20;
			// resetIns is set outside this script. Here it rewinds the first two steps and the
			// box-jump flag, then it is cleared so the rewind happens only once.
			if (GLvars.resetIns == true)
			{
				this.moved = false;
				this.jumped = false;
				GLvars.jumpOnBox = false;
				GLvars.resetIns = false;
			}
			// GetKeyDown is true only on the frame the key goes down, so these flags latch the
			// first press, not a held key.
			if ((Input.GetKeyDown("right") || Input.GetKeyDown("left")))
			{
				this.moved = true;
			}
			if (Input.GetKeyDown("up"))
			{
				this.jumped = true;
			}
			if (this.moved == true)
			{
				this.instructionText.text = "Good job! Now press the \n up key to jump";
			}
			if (this.jumped == true)
			{
				this.instructionText.text = "Great! Now walk over \n those coins on the \n ground. The Captain \n expects you to collect \n a certain amount of \n gold on each island, \n shown on the top right.";
			}
			// This is an exact match, so the hint shows only while gold equals 10. At 20 gold, for
			// example, the check fails and the jumped text returns unless a later flag is set.
			if (GLvars.gold == 10)
			{
				this.instructionText.text = "Good job! Now let's jump \n onto the box to your \n right. Walk up to the box \n and press the up key.";
			}
			if (GLvars.jumpOnBox == true)
			{
				this.instructionText.text = "Now keep climbing up \n these boxes until you \n get to the other side \n of the pile.";
			}
			// The monster scripts set GLvars.seen when the player is within 5 units. Besides
			// changing the text, this swaps the lancaster portrait for davey.
			if (GLvars.seen == true)
			{
				this.lancaster.renderer.enabled = false;
				this.davey.renderer.enabled = true;
				this.instructionText.text = "There's a suspicious \n looking box to your right. \n Open your inventory \n (press 'i') and select \n the wooden sword";
			}
			if (GLvars.currWeapon == "sword")
			{
				this.instructionText.text = "Now press the space bar \n to attack. Hit the box \n until it disappears.";
			}
			// Zero health on testMonsterScript's static means the box is broken. Once the sword is
			// also put away, the next check swaps the portraits back.
			if (testMonsterScript.health == 0)
			{
				this.instructionText.text = "You broke the box! Press \n \'i\' again and select \n the circle with a line \n through it to put away \n your sword.";
			}
			if (testMonsterScript.health == 0 && GLvars.currWeapon == "unequipped")
			{
				this.davey.renderer.enabled = false;
				this.lancaster.renderer.enabled = true;
				this.instructionText.text = "Now collect your treasure! \n In order to leave any island,\n you walk to the  right\n until you return to the map.";
			}
		}
		// Level 2: the intro hint shows until the panel is closed or the first shot is fired. The
		// gun hint shows only while the gun is equipped and no shot has been fired.
		if (GLvars.level2 == true)
		{
			GLvars.totalGold = 60;
			if (!instructionScript.closed && !this.shot)
			{
				this.instructionText.text = "Hey, looks like you've \n got a new weapon! Press \n \'i\' to open inventory and \n choose the gun.";
			}
			if (GLvars.currWeapon == "gun" && !this.shot && !instructionScript.closed)
			{
				this.instructionText.text = "Press the space bar to \n shoot. You\'ll need to \n defend yourself against \n the sheep and Cyclops.";
			}
			// Any space press before closing counts as the first shot, whichever weapon is
			// selected.
			if (Input.GetKeyDown(KeyCode.Space) && !instructionScript.closed)
			{
				this.shot = true;
				this.instructionText.text = "Great! Now save those \n bullets...you don\'t have \n many left. Remember that \n you can also use your \n sword by selecting it \n from inventory! Press \'x\' \n to play level.";
			}
			// Retry branch: resetIns, while the panel is open and the level is not won, brings
			// back the backdrop and davey with the retry text. In this level resetIns is cleared
			// only by 'x'.
			if (GLvars.resetIns == true && !instructionScript.closed && !GLvars.wonLevel)
			{
				GLvars.monsterDead = false;
				instructionScript.closed = false;
				this.shot = false;
				this.back.renderer.enabled = true;
				this.davey.renderer.enabled = true;
				this.instructionText.text = "It looks like you were \n bested. Try to make your \n way through this island \n again! Press \'x\' to continue.";
			}
			// The Boo runtime helper compares monsterDead with true. This check ignores closed, so
			// the defeat line and the monster portrait can appear after the panel was dismissed.
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(GLvars.monsterDead, true))
			{
				this.davey.renderer.enabled = false;
				this.monster.renderer.enabled = true;
				this.back.renderer.enabled = true;
				this.instructionText.text = "Arrrgh! My good eye! \nNot again… \n(Press \'x\' to continue)";
			}
			// 'x' hides all three overlays, clears the text and sets closed. That stops the intro
			// and retry branches above from writing again.
			if (Input.GetKeyDown("x"))
			{
				GLvars.monsterDead = false;
				this.monster.renderer.enabled = false;
				this.back.renderer.enabled = false;
				this.davey.renderer.enabled = false;
				instructionScript.closed = true;
				this.instructionText.text = string.Empty;
				GLvars.resetIns = false;
			}
		}
		// Level 3 follows the level-2 pattern, with a sword hint in place of the gun steps.
		if (GLvars.level3 == true)
		{
			GLvars.totalGold = 50;
			if (!instructionScript.closed)
			{
				this.instructionText.text = "It looks like you have a \n new sword. Press \'i\' to open \n inventory and select the \n metal sword. You\'ll need \n to defend yourself against \n the flowers and Lotus Eaters.";
			}
			// swordSelect latches on any 'i' press. Opening the inventory is enough to advance the
			// hint, whether or not the metal sword is picked.
			if (Input.GetKeyDown("i"))
			{
				this.swordSelect = true;
			}
			if (this.swordSelect == true && !instructionScript.closed)
			{
				this.instructionText.text = "This sword works just \n like your wooden sword \n did. Press the space bar \n to stab. \n Press \'x\' to continue.";
			}
			if (GLvars.resetIns == true && !instructionScript.closed && !GLvars.wonLevel)
			{
				GLvars.monsterDead = false;
				instructionScript.closed = false;
				this.shot = false;
				this.back.renderer.enabled = true;
				this.davey.renderer.enabled = true;
				this.instructionText.text = "It looks like you were \n bested. Try to make your \n way through this island \n again! \n Press \'x\' to continue.";
			}
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(GLvars.monsterDead, true))
			{
				this.davey.renderer.enabled = false;
				this.monster.renderer.enabled = true;
				this.back.renderer.enabled = true;
				this.instructionText.text = "Nooooo! I’m wilting! \nI’m wilting! I’m-…..!\n(Press \'x\' to continue)";
			}
			// Closing sets closed, which also keeps the retry branch above from firing again.
			if (Input.GetKeyDown("x"))
			{
				GLvars.monsterDead = false;
				this.monster.renderer.enabled = false;
				instructionScript.closed = true;
				this.back.renderer.enabled = false;
				this.davey.renderer.enabled = false;
				instructionScript.closed = true;
				this.instructionText.text = string.Empty;
			}
		}
		// Level 4 hints step through: intro, then gold equal to 10 (open the inventory), then the
		// hook equipped (fire it), then the hook landed (success). After that, landed keeps the
		// success text until 'x'.
		if (GLvars.level4 == true)
		{
			GLvars.totalGold = 50;
			if (!instructionScript.closed && !this.landed)
			{
				this.instructionText.text = "You now have a grappling \n hook. Walk to the \n branch of the tree on \n your right to test it out.";
			}
			if (GLvars.gold == 10 && !instructionScript.closed && !this.landed)
			{
				this.instructionText.text = "Press \'i\' to open inventory \n and select the grappling \n hook.";
			}
			if (GLvars.currWeapon == "hook" && !instructionScript.closed && !GLvars.hookLanded && !this.landed)
			{
				this.instructionText.text = "Stand below the branch and \n press the space bar to fire \n the grappling hook.";
			}
			if (GLvars.hookLanded == true && !instructionScript.closed && !this.landed)
			{
				this.landed = true;
				this.instructionText.text = "Great job! Keep exploring \n the island and defend \n yourself from Circe and \n her pigs. \n Press \'x\' to continue.";
			}
			// Here resetIns is cleared inside the retry branch itself, so it fires once per reset.
			if (GLvars.resetIns == true && !instructionScript.closed && !GLvars.wonLevel)
			{
				GLvars.monsterDead = false;
				instructionScript.closed = false;
				this.back.renderer.enabled = true;
				this.davey.renderer.enabled = true;
				GLvars.resetIns = false;
				this.instructionText.text = "It looks like you were \n bested. Try to make your \n way through this island \n again! Press \'x\' to continue.";
			}
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(GLvars.monsterDead, true))
			{
				this.davey.renderer.enabled = false;
				this.monster.renderer.enabled = true;
				this.back.renderer.enabled = true;
				this.instructionText.text = "Well, if I knew you \nminded that much, I \nwould’ve suggested a \nmonkey or a llama\n(Press \'x\' to continue)";
			}
			if (Input.GetKeyDown("x"))
			{
				GLvars.monsterDead = false;
				this.monster.renderer.enabled = false;
				this.back.renderer.enabled = false;
				this.davey.renderer.enabled = false;
				instructionScript.closed = true;
				this.instructionText.text = string.Empty;
			}
		}
		// Levels 5, 6 and 7 share one pattern: an intro shown until 'x', the retry branch, the
		// defeat line when monsterDead is set, and the 'x' close. Only the gold target and the
		// strings differ.
		if (GLvars.level5 == true)
		{
			GLvars.totalGold = 70;
			if (!instructionScript.closed)
			{
				this.instructionText.text = "You now have a new gun \n that can do more damage. \n Be careful...if Calypso \n hits you with her magic,\n you may get confused \n about what is left and \n what is right. \n Press \'x\' to continue.";
			}
			if (GLvars.resetIns == true && !instructionScript.closed && !GLvars.wonLevel)
			{
				GLvars.monsterDead = false;
				instructionScript.closed = false;
				this.shot = false;
				this.back.renderer.enabled = true;
				this.davey.renderer.enabled = true;
				this.instructionText.text = "It looks like you were \n bested. Try to make your \n way through this island \n again! Press \'x\' to continue.";
			}
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(GLvars.monsterDead, true))
			{
				this.davey.renderer.enabled = false;
				this.monster.renderer.enabled = true;
				this.back.renderer.enabled = true;
				this.instructionText.text = "You’re always welcome \nto stay. But, if you must \ngo, then go in peace young \nhero! Oh, and tell \nLancaster hello for me \nwould you? I must say \nI miss him terribly.\n(Press \'x\' to continue)";
			}
			if (Input.GetKeyDown("x"))
			{
				GLvars.monsterDead = false;
				this.monster.renderer.enabled = false;
				this.back.renderer.enabled = false;
				this.davey.renderer.enabled = false;
				instructionScript.closed = true;
				this.instructionText.text = string.Empty;
			}
		}
		if (GLvars.level6 == true)
		{
			GLvars.totalGold = 60;
			if (!instructionScript.closed)
			{
				this.instructionText.text = "You now have a new sword \n that can do more damage. \n Try not to fall in the water.\n Be careful, if a Siren \n hits you with her magic, \n you may be slowed down. \n Press \'x\' to continue.";
			}
			if (GLvars.resetIns == true && !instructionScript.closed && !GLvars.wonLevel)
			{
				GLvars.monsterDead = false;
				instructionScript.closed = false;
				this.shot = false;
				this.back.renderer.enabled = true;
				this.davey.renderer.enabled = true;
				this.instructionText.text = "It looks like you were \n bested. Try to make your \n way through this island \n again! Press \'x\' to continue.";
			}
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(GLvars.monsterDead, true))
			{
				this.davey.renderer.enabled = false;
				this.monster.renderer.enabled = true;
				this.back.renderer.enabled = true;
				this.instructionText.text = "Ah! ….Suddenly, we’re… \nfeeling… so… very… \nsleepy….\n(Press \'x\' to continue)";
			}
			if (Input.GetKeyDown("x"))
			{
				GLvars.monsterDead = false;
				this.monster.renderer.enabled = false;
				this.back.renderer.enabled = false;
				this.davey.renderer.enabled = false;
				instructionScript.closed = true;
				this.instructionText.text = string.Empty;
			}
		}
		if (GLvars.level7 == true)
		{
			GLvars.totalGold = 90;
			if (!instructionScript.closed)
			{
				this.instructionText.text = "You now have a new \n grappling hook that can \n reach greater heights. \n Be careful, if Apollo's arrows \n hit you, you may be blinded. \n Press \'x\' to continue.";
			}
			if (GLvars.resetIns == true && !instructionScript.closed && !GLvars.wonLevel)
			{
				GLvars.monsterDead = false;
				instructionScript.closed = false;
				this.shot = false;
				this.back.renderer.enabled = true;
				this.davey.renderer.enabled = true;
				this.instructionText.text = "It looks like you were \n bested. Try to make your \n way through this island \n again! Press \'x\' to continue.";
			}
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(GLvars.monsterDead, true))
			{
				this.davey.renderer.enabled = false;
				this.monster.renderer.enabled = true;
				this.back.renderer.enabled = true;
				this.instructionText.text = "Bested by a mere human! \nFather shan’t let me hear \nthe end of this for \na millennia….\n(Press \'x\' to continue)";
			}
			if (Input.GetKeyDown("x"))
			{
				GLvars.monsterDead = false;
				this.monster.renderer.enabled = false;
				this.back.renderer.enabled = false;
				this.davey.renderer.enabled = false;
				instructionScript.closed = true;
				this.instructionText.text = string.Empty;
			}
		}
		// Level 8 runs a yes/no offer keyed on GLvars.ask. 'y' accepts, 'n' starts the fight, 'm'
		// loads the map scene, and Return while holding the fleece loads the end scene.
		if (GLvars.level8 == true)
		{
			GLvars.totalGold = 50;
			if (!instructionScript.closed && !this.answered)
			{
				this.instructionText.text = "Fighting the Captain? \n That's a gutsy move.";
			}
			// While the offer is open, monsters are paused and the current weapon is saved in
			// weapon once, then unequipped. Nothing shown here restores the saved weapon.
			if (GLvars.ask == true && !instructionScript.closed && !this.answered)
			{
				this.back.renderer.enabled = true;
				this.davey.renderer.enabled = true;
				GLvars.pauseMon = true;
				if (GLvars.currWeapon != "unequipped")
					this.weapon = GLvars.currWeapon;
				GLvars.currWeapon = "unequipped";
				this.instructionText.text = "Your will be stronger than \nI anticipated...I'll tell ye what. \nIf ya find the golden fleece on \none of the islands and bring it \nback ta me, I'll give ye my ship. \n(Press \'y\' to accept \nand \'n\' to deny)\n";
			}
			// 'y' leaves ask set, so the 'm' check below still works after accepting.
			if (GLvars.ask == true && Input.GetKeyDown("y") && !instructionScript.closed && !this.answered)
			{
				this.answered = true;
				GLvars.pauseMon = false;
				this.instructionText.text = "Press \'m\' to go back \n to the map and search \n for the fleece. Then \n come back here and \n press Enter to give \n me the fleece.";
			}
			// The 'n' check does not test answered, so it can also follow a 'y'. It clears ask,
			// sets health to 100 on the monsterReal2 component of cap, equips the gun and unpauses
			// monsters.
			if (GLvars.ask == true && Input.GetKeyDown("n") && !instructionScript.closed)
			{
				GLvars.ask = false;
				this.answered = true;
				this.instructionText.text = "Then we will fight.";
				monsterReal2 instance = (monsterReal2)this.cap.gameObject.GetComponent(typeof(monsterReal2));
				instance.health = 100;
				GLvars.currWeapon = "gun";
				GLvars.pauseMon = false;
			}
			// 'm' needs ask to still be true, which holds after 'y' but not after 'n'. Both flags
			// are cleared before the map scene loads.
			if (GLvars.ask == true && Input.GetKeyDown("m"))
			{
				GLvars.ask = false;
				this.answered = false;
				Application.LoadLevel("map");
			}
			// Return is checked whatever the values of ask and closed. fleeceGiven is set before
			// the scene switch.
			if (Input.GetKeyDown(KeyCode.Return) && GLvars.fleeceGot == true && GLvars.level8 == true)
			{
				GLvars.fleeceGiven = true;
				Application.LoadLevel("endConvo");
			}
			// Besides closing the panel, 'x' clears ask, which turns off every offer branch above.
			if (Input.GetKeyDown("x"))
			{
				this.back.renderer.enabled = false;
				this.davey.renderer.enabled = false;
				instructionScript.closed = true;
				this.instructionText.text = string.Empty;
				GLvars.ask = false;
			}
		}
	}
}
