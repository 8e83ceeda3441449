/*
 * Drives a keyboard level menu: Start shows the level labels in tiers by which levels GLvars
 * records as won, and Update maps keys a to h to levels 1 to 8. Each accepted key clears every
 * GLvars level flag but its own, sets weapon tiers and damage in charScript and GLvars, shows the
 * cursor again and loads that level's intro scene. Levels unlock in three steps: 2 to 4 need level
 * 1 won, 5 to 7 need 2, 3 and 4 won, and 8 needs 5, 6 and 7 won. Each key checks the same
 * condition that enables its label.
 */
using UnityEngine;

public class LevelSelector : MonoBehaviour {
	//levels//
	public GUIText specialTxt;
	public GUIText b;
	public GUIText c;
	public GUIText d;
	public GUIText e;
	public GUIText f;
	public GUIText g;
	public GUIText h;
	public virtual void  Start () {
		Screen.showCursor = false;
		// specialTxt stays visible only until level 1 is won, and it is the one label Start ever
		// turns off.
		if (GLvars.level1won != true)
			specialTxt.enabled = true;
		else
			specialTxt.enabled= false;
		
		if (GLvars.level1won == true)
		{
			b.enabled = true;
			c.enabled = true;
			d.enabled = true;}
		
		if (GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true)
		{e.enabled = true;
			f.enabled = true;
			g.enabled = true;
		}
		if (GLvars.level5won == true && GLvars.level6won == true && GLvars.level7won == true)
			h.enabled = true;}
	
	public virtual void  Update () {
		if (Input.GetKeyDown("a"))
		{
			GLvars.level1 = true;
			GLvars.level2 =false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 =false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			// Key a needs no progress and resets the kit; -1 is the value the later keys treat as
			// a gun or hook not yet owned.
			charScript.gunIndex = -1;
			charScript.hookIndex = -1;
			charScript.swordIndex =0;
			Screen.showCursor = true;
			Application.LoadLevel("introLevel1");}
		if (Input.GetKeyDown("b") && GLvars.level1won == true)
		{
			GLvars.level1 = false;
			GLvars.level2=true;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			// The gun is raised only from none to tier 0, with damage 5, so a player who already
			// holds tier 1 keeps it and its damage.
			if(charScript.gunIndex <0)
			{charScript.gunIndex =0;
				GLvars.bulletDamage = 5;}
			Application.LoadLevel("introLevel2");
		}
		if (Input.GetKeyDown("c") && GLvars.level1won == true)
		{
			GLvars.level1 = false;
			GLvars.level2=false;
			GLvars.level3 = true;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.swordIndex<1)
			{charScript.swordIndex = 1;
				GLvars.swordDamage = 10;}

			
			// Unless level 2 is won the gun is taken away again, so entering level 3 straight
			// after level 1 means no gun.
			if(!GLvars.level2won)
				charScript.gunIndex = -1;
			Application.LoadLevel("introLevel3");
		}
		if (Input.GetKeyDown("d") && GLvars.level1won == true)
		{
			GLvars.level1 = false;
			GLvars.level2=false;
			GLvars.level3 = false;
			GLvars.level4 = true;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.hookIndex <0)
				charScript.hookIndex = 0;
			// Level 4 keeps the gun and the upgraded sword only if the levels that grant them were
			// won.
			if(!GLvars.level2won)
				charScript.gunIndex = -1;
			if(!GLvars.level3won)
				charScript.swordIndex = 0;
			Application.LoadLevel("introLevel4");
		}
		if (Input.GetKeyDown("e") && GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true)
		{
			GLvars.level1 = false;
			GLvars.level2=false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = true;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.gunIndex<1)
			{charScript.gunIndex = 1;
				GLvars.bulletDamage = 10;}
			
			Application.LoadLevel("introLevel5");
		}
		if (Input.GetKeyDown("f") && GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true)
		{
			GLvars.level1 = false;
			GLvars.level2=false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = true;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if(charScript.swordIndex <2)
				charScript.swordIndex = 2;
			// This line is outside the if, so sword damage becomes 15 on every entry to level 6,
			// even when the tier was already 2.
			GLvars.swordDamage = 15;
			Application.LoadLevel("introLevel6");
		}
		if (Input.GetKeyDown("g") && GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true)
		{
			GLvars.level1 = false;
			GLvars.level2=false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = true;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if(charScript.hookIndex <1)
				charScript.hookIndex = 1;
			// Hook height is likewise set to 4 on each entry to level 7.
			GLvars.hookHeight = 4;
			Application.LoadLevel("introLevel7");
		}
		if (Input.GetKeyDown("h") && GLvars.level5won == true && GLvars.level6won == true && GLvars.level7won == true)
		{
			GLvars.level1 = false;
			GLvars.level2=false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = true;
			Screen.showCursor = true;
			// Level 8 changes no weapons and keeps whatever tiers the earlier choices left.
			Application.LoadLevel("introLevel8");}
	}
	
	public virtual void  Main () {

	}
}
