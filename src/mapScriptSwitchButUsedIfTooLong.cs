/*
 * Turns saved level-completion flags into a level-select screen and a keyboard-driven scene
 * change. In Start, each class reads the static win flags on GLvars and hides the cursor. It then
 * shows or leaves alone its GUIText labels and, in two of the classes, marker renderers. In
 * Update, the keys a to h each pick one of eight levels: the handler sets exactly one
 * GLvars.levelN flag true and the other seven false, adjusts the static weapon indices on
 * charScript and the damage values on GLvars, shows the cursor again and loads the matching
 * introLevelN scene. The four classes share this logic and differ only in which markers they
 * reveal and whether keys are gated by earlier wins.
 */
using System;
using UnityEngine;

/// <summary>
/// Level-select screen whose keys b, c and d need level 1 won, e, f and g need levels 2, 3 and 4
/// won, and h needs levels 5, 6 and 7 won; key a is always open.
/// </summary>
[Serializable]
public class LevelSelect : MonoBehaviour {
	/// <summary>
	/// Prompt shown only while level 1 is unwon; it is the one label Start also switches off, the
	/// others are only ever switched on.
	/// </summary>
	public GUIText specialTxt;
	/// <summary>
	/// These three labels are revealed together once level1won is true, the same condition that
	/// unlocks keys b, c and d.
	/// </summary>
	public GUIText Level1Text;
	public GUIText Level1SubText;
	public GUIText Level1InfoText;
	/// <summary>
	/// Revealed only when levels 2, 3 and 4 are all won, matching the gate on keys e, f and g.
	/// </summary>
	public GUIText Level2To4Text;
	public GUIText Level2To4SubText;
	public GUIText Level2To4InfoText;
	/// <summary>
	/// Revealed when levels 5, 6 and 7 are all won, matching the gate on key h.
	/// </summary>
	public GUIText Level5To7Text;
	public GameObject Level1Marker;
	public GameObject Level2Marker;
	public GameObject Level3Marker;
	public GameObject Level4Marker;
	public GameObject Level5Marker;
	public GameObject Level6Marker;
	public GameObject Level7Marker;
	/// <summary>
	/// Runs once when the screen loads. Every GUIText field read here must be assigned in the
	/// Inspector, since each is dereferenced without a check. The cursor is hidden here and shown
	/// again by each key handler just before the scene is left.
	/// </summary>
	public virtual void Start() {
		Screen.showCursor = false;
		// The if/else sets specialTxt on every load, whereas the labels below are only enabled;
		// when their condition fails they keep whatever state the scene gave them.
		if (GLvars.level1won != true) {
			specialTxt.enabled = true;
		} else {
			specialTxt.enabled = false;
		}
		if (GLvars.level1won == true) {
			Level1Text.enabled = true;
			Level1SubText.enabled = true;
			Level1InfoText.enabled = true;
		}
		if (GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true) {
			Level2To4Text.enabled = true;
			Level2To4SubText.enabled = true;
			Level2To4InfoText.enabled = true;
		}
		if (GLvars.level5won == true && GLvars.level6won == true && GLvars.level7won == true) {
			Level5To7Text.enabled = true;
		}
	}
	/// <summary>
	/// Polls keys a to h every frame. The blocks are independent ifs, not else-ifs, so two keys
	/// pressed in the same frame both run and the later block overwrites the level flags and
	/// loadout written by the earlier one.
	/// </summary>
	public virtual void Update() {
		// Key a resets the loadout to the starting state regardless of earlier progress: gun -1,
		// hook -1 and sword 0.
		if (Input.GetKeyDown("a")) {
			GLvars.level1 = true;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			charScript.gunIndex = -1;
			charScript.hookIndex = -1;
			charScript.swordIndex = 0;
			Screen.showCursor = true;
			Application.LoadLevel("introLevel1");
		}
		// Each handler clears all eight level flags except its own, so exactly one levelN flag is
		// true afterwards.
		if (Input.GetKeyDown("b") && GLvars.level1won == true) {
			GLvars.level1 = false;
			GLvars.level2 = true;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			// Raises the gun to at least index 0, and sets damage 5 only on that raise. Example: a
			// player already holding gun 1 keeps gun 1 and whatever bulletDamage it had, such as
			// 10 from key e.
			if (charScript.gunIndex < 0) {
				charScript.gunIndex = 0;
				GLvars.bulletDamage = 5;
			}
			Application.LoadLevel("introLevel2");
		}
		if (Input.GetKeyDown("c") && GLvars.level1won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = true;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			// Sword is raised to at least 1 with swordDamage 10 only when raised; a swordIndex of
			// 2 stays 2 with its damage untouched.
			if (charScript.swordIndex < 1) {
				charScript.swordIndex = 1;
				GLvars.swordDamage = 10;
			}
			// Without a level-2 win the gun is set to -1 whatever index it held, so level 3 is
			// entered with only the sword and any hook.
			if (GLvars.level2won == false) {
				charScript.gunIndex = -1;
			}
			Application.LoadLevel("introLevel3");
		}
		if (Input.GetKeyDown("d") && GLvars.level1won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = true;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			// Hook is raised to index 0 if absent, then gun and sword are pulled back to match
			// wins. Example: with only level1won and swordIndex 1, this leaves hookIndex 0,
			// gunIndex -1 and swordIndex 0.
			if (charScript.hookIndex < 0) {
				charScript.hookIndex = 0;
			}
			if (GLvars.level2won == false) {
				charScript.gunIndex = -1;
			}
			if (GLvars.level3won == false) {
				charScript.swordIndex = 0;
			}
			Application.LoadLevel("introLevel4");
		}
		// Keys e, f and g need all of levels 2, 3 and 4 won; unlike c and d they never take
		// equipment away, they only raise it.
		if (Input.GetKeyDown("e") && GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = true;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			// Gun is raised to index 1 with bulletDamage 10; at 1 or above both are left as they
			// are.
			if (charScript.gunIndex < 1) {
				charScript.gunIndex = 1;
				GLvars.bulletDamage = 10;
			}
			Application.LoadLevel("introLevel5");
		}
		if (Input.GetKeyDown("f") && GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = true;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			// Sword is raised to at least 2, but swordDamage is set to 15 outside the check, so it
			// becomes 15 even when swordIndex was already 2.
			if (charScript.swordIndex < 2) {
				charScript.swordIndex = 2;
			}
			GLvars.swordDamage = 15;
			Application.LoadLevel("introLevel6");
		}
		if (Input.GetKeyDown("g") && GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = true;
			GLvars.level8 = false;
			Screen.showCursor = true;
			// Hook is raised to at least 1, while hookHeight is set to 4 on every press, outside
			// the check.
			if (charScript.hookIndex < 1) {
				charScript.hookIndex = 1;
			}
			GLvars.hookHeight = 4;
			Application.LoadLevel("introLevel7");
		}
		// Key h changes no charScript index or damage value, so level 8 starts with whatever
		// loadout earlier choices left.
		if (Input.GetKeyDown("h") && GLvars.level5won == true && GLvars.level6won == true && GLvars.level7won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = true;
			Screen.showCursor = true;
			Application.LoadLevel("introLevel8");
		}
	}
}
/// <summary>
/// Same labels, gates and key handling as LevelSelect; its Start additionally shows the level-1
/// marker.
/// </summary>
[Serializable]
public class LevelSelectWithMarker : MonoBehaviour {
	public GUIText specialTxt;
	public GUIText Level1Text;
	public GUIText Level1SubText;
	public GUIText Level1InfoText;
	public GUIText Level2To4Text;
	public GUIText Level2To4SubText;
	public GUIText Level2To4InfoText;
	public GUIText Level5To7Text;
	public GameObject Level1Marker;
	public GameObject Level2Marker;
	public GameObject Level3Marker;
	public GameObject Level4Marker;
	public GameObject Level5Marker;
	public GameObject Level6Marker;
	public GameObject Level7Marker;
	public virtual void Start() {
		Screen.showCursor = false;
		// Level1Marker must be assigned and carry a Renderer, since its renderer is dereferenced
		// as soon as level1won is true; it is never hidden here, so when level 1 is unwon the
		// scene's own state stands.
		if (GLvars.level1won == true) {
			Level1Marker.renderer.enabled = true;
		}
		if (GLvars.level1won != true) {
			specialTxt.enabled = true;
		} else {
			specialTxt.enabled = false;
		}
		if (GLvars.level1won == true) {
			Level1Text.enabled = true;
			Level1SubText.enabled = true;
			Level1InfoText.enabled = true;
		}
		if (GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true) {
			Level2To4Text.enabled = true;
			Level2To4SubText.enabled = true;
			Level2To4InfoText.enabled = true;
		}
		if (GLvars.level5won == true && GLvars.level6won == true && GLvars.level7won == true) {
			Level5To7Text.enabled = true;
		}
	}
	/// <summary>
	/// Same gates and loadout changes as LevelSelect.Update, key for key.
	/// </summary>
	public virtual void Update() {
		if (Input.GetKeyDown("a")) {
			GLvars.level1 = true;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			charScript.gunIndex = -1;
			charScript.hookIndex = -1;
			charScript.swordIndex = 0;
			Screen.showCursor = true;
			Application.LoadLevel("introLevel1");
		}
		if (Input.GetKeyDown("b") && GLvars.level1won == true) {
			GLvars.level1 = false;
			GLvars.level2 = true;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.gunIndex < 0) {
				charScript.gunIndex = 0;
				GLvars.bulletDamage = 5;
			}
			Application.LoadLevel("introLevel2");
		}
		if (Input.GetKeyDown("c") && GLvars.level1won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = true;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.swordIndex < 1) {
				charScript.swordIndex = 1;
				GLvars.swordDamage = 10;
			}
			if (GLvars.level2won == false) {
				charScript.gunIndex = -1;
			}
			Application.LoadLevel("introLevel3");
		}
		// Same rollback as in LevelSelect: the gun is removed without a level-2 win and the sword
		// drops to 0 without a level-3 win.
		if (Input.GetKeyDown("d") && GLvars.level1won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = true;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.hookIndex < 0) {
				charScript.hookIndex = 0;
			}
			if (GLvars.level2won == false) {
				charScript.gunIndex = -1;
			}
			if (GLvars.level3won == false) {
				charScript.swordIndex = 0;
			}
			Application.LoadLevel("introLevel4");
		}
		if (Input.GetKeyDown("e") && GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = true;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.gunIndex < 1) {
				charScript.gunIndex = 1;
				GLvars.bulletDamage = 10;
			}
			Application.LoadLevel("introLevel5");
		}
		// As in LevelSelect, swordDamage 15 is applied on every press of f, even when the sword
		// index is not raised.
		if (Input.GetKeyDown("f") && GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = true;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.swordIndex < 2) {
				charScript.swordIndex = 2;
			}
			GLvars.swordDamage = 15;
			Application.LoadLevel("introLevel6");
		}
		if (Input.GetKeyDown("g") && GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = true;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.hookIndex < 1) {
				charScript.hookIndex = 1;
			}
			GLvars.hookHeight = 4;
			Application.LoadLevel("introLevel7");
		}
		// Key h leaves the loadout as it is, needing only the three wins from levels 5 to 7.
		if (Input.GetKeyDown("h") && GLvars.level5won == true && GLvars.level6won == true && GLvars.level7won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = true;
			Screen.showCursor = true;
			Application.LoadLevel("introLevel8");
		}
	}
}
/// <summary>
/// Text-only variant with no marker fields; its keys b to h have no win checks, so every level can
/// be entered from a fresh start.
/// </summary>
[Serializable]
public class LevelSelectTextOnly : MonoBehaviour {
	public GUIText specialTxt;
	public GUIText Level1Text;
	public GUIText Level1SubText;
	public GUIText Level1InfoText;
	public GUIText Level2To4Text;
	public GUIText Level2To4SubText;
	public GUIText Level2To4InfoText;
	public GUIText Level5To7Text;
	/// <summary>
	/// Label handling is identical to LevelSelect.Start: specialTxt follows level1won both ways,
	/// the rest are only switched on.
	/// </summary>
	public virtual void Start() {
		Screen.showCursor = false;
		if (GLvars.level1won != true) {
			specialTxt.enabled = true;
		} else {
			specialTxt.enabled = false;
		}
		if (GLvars.level1won == true) {
			Level1Text.enabled = true;
			Level1SubText.enabled = true;
			Level1InfoText.enabled = true;
		}
		if (GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true) {
			Level2To4Text.enabled = true;
			Level2To4SubText.enabled = true;
			Level2To4InfoText.enabled = true;
		}
		if (GLvars.level5won == true && GLvars.level6won == true && GLvars.level7won == true) {
			Level5To7Text.enabled = true;
		}
	}
	public virtual void Update() {
		if (Input.GetKeyDown("a")) {
			GLvars.level1 = true;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			charScript.gunIndex = -1;
			charScript.hookIndex = -1;
			charScript.swordIndex = 0;
			Screen.showCursor = true;
			Application.LoadLevel("introLevel1");
		}
		// Key b runs without level1won here, so a fresh player reaches level 2 with gun 0 and
		// bulletDamage 5.
		if (Input.GetKeyDown("b")) {
			GLvars.level1 = false;
			GLvars.level2 = true;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.gunIndex < 0) {
				charScript.gunIndex = 0;
				GLvars.bulletDamage = 5;
			}
			Application.LoadLevel("introLevel2");
		}
		if (Input.GetKeyDown("c")) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = true;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.swordIndex < 1) {
				charScript.swordIndex = 1;
				GLvars.swordDamage = 10;
			}
			// The gun removal still depends on level2won even though entry to level 3 is ungated.
			if (GLvars.level2won == false) {
				charScript.gunIndex = -1;
			}
			Application.LoadLevel("introLevel3");
		}
		if (Input.GetKeyDown("d")) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = true;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.hookIndex < 0) {
				charScript.hookIndex = 0;
			}
			// Without gates, pressing d on a fresh start sets hookIndex 0 while gunIndex stays -1
			// and swordIndex 0.
			if (GLvars.level2won == false) {
				charScript.gunIndex = -1;
			}
			if (GLvars.level3won == false) {
				charScript.swordIndex = 0;
			}
			Application.LoadLevel("introLevel4");
		}
		// Keys e, f and g skip the level 2 to 4 check; entering level 5 directly still raises the
		// gun to 1 with bulletDamage 10.
		if (Input.GetKeyDown("e")) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = true;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.gunIndex < 1) {
				charScript.gunIndex = 1;
				GLvars.bulletDamage = 10;
			}
			Application.LoadLevel("introLevel5");
		}
		if (Input.GetKeyDown("f")) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = true;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.swordIndex < 2) {
				charScript.swordIndex = 2;
			}
			GLvars.swordDamage = 15;
			Application.LoadLevel("introLevel6");
		}
		if (Input.GetKeyDown("g")) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = true;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.hookIndex < 1) {
				charScript.hookIndex = 1;
			}
			GLvars.hookHeight = 4;
			Application.LoadLevel("introLevel7");
		}
		// Key h is ungated as well and, as elsewhere, leaves the loadout unchanged.
		if (Input.GetKeyDown("h")) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = true;
			Screen.showCursor = true;
			Application.LoadLevel("introLevel8");
		}
	}
}
/// <summary>
/// Variant that marks every won level on the map; its label logic and key handling otherwise match
/// LevelSelect.
/// </summary>
[Serializable]
public class map : MonoBehaviour {
	public GUIText specialTxt;
	public GUIText Level1Text;
	public GUIText Level1SubText;
	public GUIText Level1InfoText;
	public GUIText Level2To4Text;
	public GUIText Level2To4SubText;
	public GUIText Level2To4InfoText;
	public GUIText Level5To7Text;
	public GameObject Level1Marker;
	public GameObject Level2Marker;
	public GameObject Level3Marker;
	public GameObject Level4Marker;
	public GameObject Level5Marker;
	public GameObject Level6Marker;
	public GameObject Level7Marker;
	public virtual void Start() {
		Screen.showCursor = false;
		// Each of the seven markers is checked against its own win flag. With levels 1, 2 and 4
		// won, markers 1, 2 and 4 appear while Level2To4Text keeps its scene state because level 3
		// is missing. All seven marker fields need an object with a Renderer.
		if (GLvars.level1won == true) {
			Level1Marker.renderer.enabled = true;
		}
		if (GLvars.level2won == true) {
			Level2Marker.renderer.enabled = true;
		}
		if (GLvars.level3won == true) {
			Level3Marker.renderer.enabled = true;
		}
		if (GLvars.level4won == true) {
			Level4Marker.renderer.enabled = true;
		}
		if (GLvars.level5won == true) {
			Level5Marker.renderer.enabled = true;
		}
		if (GLvars.level6won == true) {
			Level6Marker.renderer.enabled = true;
		}
		if (GLvars.level7won == true) {
			Level7Marker.renderer.enabled = true;
		}
		// Markers are set before the labels, but neither step reads the other, so their order does
		// not change the result.
		if (GLvars.level1won != true) {
			specialTxt.enabled = true;
		} else {
			specialTxt.enabled = false;
		}
		if (GLvars.level1won == true) {
			Level1Text.enabled = true;
			Level1SubText.enabled = true;
			Level1InfoText.enabled = true;
		}
		if (GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true) {
			Level2To4Text.enabled = true;
			Level2To4SubText.enabled = true;
			Level2To4InfoText.enabled = true;
		}
		if (GLvars.level5won == true && GLvars.level6won == true && GLvars.level7won == true) {
			Level5To7Text.enabled = true;
		}
	}
	/// <summary>
	/// Same gates and loadout changes as LevelSelect.Update.
	/// </summary>
	public virtual void Update() {
		if (Input.GetKeyDown("a")) {
			GLvars.level1 = true;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			charScript.gunIndex = -1;
			charScript.hookIndex = -1;
			charScript.swordIndex = 0;
			Screen.showCursor = true;
			Application.LoadLevel("introLevel1");
		}
		if (Input.GetKeyDown("b") && GLvars.level1won == true) {
			GLvars.level1 = false;
			GLvars.level2 = true;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.gunIndex < 0) {
				charScript.gunIndex = 0;
				GLvars.bulletDamage = 5;
			}
			Application.LoadLevel("introLevel2");
		}
		if (Input.GetKeyDown("c") && GLvars.level1won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = true;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.swordIndex < 1) {
				charScript.swordIndex = 1;
				GLvars.swordDamage = 10;
			}
			if (GLvars.level2won == false) {
				charScript.gunIndex = -1;
			}
			Application.LoadLevel("introLevel3");
		}
		// Level 4 is entered with a hook at index 0 or higher, and gun and sword are pulled back
		// to the wins of levels 2 and 3.
		if (Input.GetKeyDown("d") && GLvars.level1won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = true;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.hookIndex < 0) {
				charScript.hookIndex = 0;
			}
			if (GLvars.level2won == false) {
				charScript.gunIndex = -1;
			}
			if (GLvars.level3won == false) {
				charScript.swordIndex = 0;
			}
			Application.LoadLevel("introLevel4");
		}
		if (Input.GetKeyDown("e") && GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = true;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.gunIndex < 1) {
				charScript.gunIndex = 1;
				GLvars.bulletDamage = 10;
			}
			Application.LoadLevel("introLevel5");
		}
		if (Input.GetKeyDown("f") && GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = true;
			GLvars.level7 = false;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.swordIndex < 2) {
				charScript.swordIndex = 2;
			}
			GLvars.swordDamage = 15;
			Application.LoadLevel("introLevel6");
		}
		// hookHeight becomes 4 on every press of g, even when the hook index is already 1 or more.
		if (Input.GetKeyDown("g") && GLvars.level2won == true && GLvars.level3won == true && GLvars.level4won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = true;
			GLvars.level8 = false;
			Screen.showCursor = true;
			if (charScript.hookIndex < 1) {
				charScript.hookIndex = 1;
			}
			GLvars.hookHeight = 4;
			Application.LoadLevel("introLevel7");
		}
		// Key h needs levels 5, 6 and 7 won and changes only the level flags and the cursor before
		// loading introLevel8.
		if (Input.GetKeyDown("h") && GLvars.level5won == true && GLvars.level6won == true && GLvars.level7won == true) {
			GLvars.level1 = false;
			GLvars.level2 = false;
			GLvars.level3 = false;
			GLvars.level4 = false;
			GLvars.level5 = false;
			GLvars.level6 = false;
			GLvars.level7 = false;
			GLvars.level8 = true;
			Screen.showCursor = true;
			Application.LoadLevel("introLevel8");
		}
	}
}
