/*
 * Holds game-wide state in static fields. Values written in one scene are still there after
 * another scene loads, and every script reads and writes them as GLvars.name without needing an
 * instance. Start on any GLvars component puts most fields back to their starting values, so each
 * GLvars that starts resets progress such as gold, won levels and weapon upgrades. Other scripts
 * read fleeceGiven to choose dialogue, and they raise maxCharHealth and charSpeed from a menu.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GLvars : MonoBehaviour
{
[NonSerialized]
public static bool level8Started;
[NonSerialized]
public static string characterGender;
[NonSerialized]
public static string characterName;
[NonSerialized]
public static float charSpeed;
[NonSerialized]
public static int charHealth;
/// <summary>
/// Upper bound for charHealth. Start copies it into charHealth, and the attributes menu raises it
/// by one per click without changing charHealth.
/// </summary>
[NonSerialized]
public static int maxCharHealth;
[NonSerialized]
public static float jumpSpeed;
[NonSerialized]
public static float jumpHeight;
[NonSerialized]
public static string currWeapon;
[NonSerialized]
public static bool land;
[NonSerialized]
public static float react;
[NonSerialized]
public static int curSword;
[NonSerialized]
public static int curGun;
[NonSerialized]
public static int curHook;
[NonSerialized]
public static float swordCount;
[NonSerialized]
public static float swordDamage;
[NonSerialized]
public static float swordSpeed;
[NonSerialized]
public static float hookSpeed;
[NonSerialized]
public static float hookHeight;
[NonSerialized]
public static int gold;
[NonSerialized]
public static int bulletDamage;
[NonSerialized]
public static int bulletCount;
[NonSerialized]
public static int bulletMax;
[NonSerialized]
public static bool seen;
[NonSerialized]
public static bool toLeft;
[NonSerialized]
public static bool toRight;
[NonSerialized]
public static bool deadMonster;
[NonSerialized]
public static float playerX;
[NonSerialized]
public static float playerY;
[NonSerialized]
public static bool hookLanded;
[NonSerialized]
public static bool level1;
[NonSerialized]
public static bool level2;
[NonSerialized]
public static bool level3;
[NonSerialized]
public static bool level4;
[NonSerialized]
public static bool level5;
[NonSerialized]
public static bool level6;
[NonSerialized]
public static bool level7;
[NonSerialized]
public static bool level8;
[NonSerialized]
public static bool level1won;
[NonSerialized]
public static bool level2won;
[NonSerialized]
public static bool level3won;
[NonSerialized]
public static bool level4won;
[NonSerialized]
public static bool level5won;
[NonSerialized]
public static bool level6won;
[NonSerialized]
public static bool level7won;
[NonSerialized]
public static bool level8won;
[NonSerialized]
public static int totalGold;
[NonSerialized]
public static bool jumpOnBox;
[NonSerialized]
public static bool resetIns;
[NonSerialized]
public static bool confused;
[NonSerialized]
public static bool slow;
[NonSerialized]
public static bool fleeceGot;
[NonSerialized]
public static bool ask;
[NonSerialized]
public static bool pauseMon;
[NonSerialized]
public static bool wonLevel;
[NonSerialized]
public static AudioClip walkingSound;
[NonSerialized]
public static float musicVol;
[NonSerialized]
public static float arrowVol;
[NonSerialized]
public static float bulletUpVol;
[NonSerialized]
public static float crateVol;
[NonSerialized]
public static float cyclopsVol;
[NonSerialized]
public static float ouchVol;
[NonSerialized]
public static float fleeceVol;
[NonSerialized]
public static float gemVol;
[NonSerialized]
public static float goldVol;
[NonSerialized]
public static float gunVol;
[NonSerialized]
public static float hookVol;
[NonSerialized]
public static float jumpVol;
[NonSerialized]
public static float magicVol;
[NonSerialized]
public static float rumVol;
[NonSerialized]
public static float swordVol;
[NonSerialized]
public static float walkVol;
[NonSerialized]
public static float waterVol;
/// <summary>
/// Typed as object rather than bool, so it holds a boxed value. endConvoScript compares it to true
/// and to false through RuntimeServices.EqualityOperator instead of reading it as a bool.
/// </summary>
[NonSerialized]
public static object fleeceGiven;
[NonSerialized]
public static object monsterDead;
#region Methods
/// <summary>
/// The order matters in one place: maxCharHealth is set before charHealth copies it, so a new run
/// starts at 100 of 100 health. Fields not assigned here keep whatever they last held, because
/// statics outlive scene loads: characterName, characterGender, playerY, toLeft, toRight, slow, ask
/// and walkingSound.
/// </summary>
public virtual void Start() {
    monsterDead = false;
    fleeceGiven = false;
    wonLevel = false;
    pauseMon = false;
    fleeceGot = false;
    level8Started = false;
    confused = false;
    resetIns = false;
    jumpOnBox = false;
    totalGold = 0;
    level1 = false;
    level2 = false;
    level3 = false;
    level4 = false;
    level5 = false;
    level6 = false;
    level7 = false;
    level8 = false;
    level1won = false;
    level2won = false;
    level3won = false;
    level4won = false;
    level5won = false;
    level6won = false;
    level7won = false;
    level8won = false;
    hookLanded = false;
    playerX = 0;
    deadMonster = false;
    // Speed step. charProgression adds 0.05 per click, so two clicks give about 0.15.
    charSpeed = 0.05f;
    maxCharHealth = 100;
    charHealth = maxCharHealth;
    swordDamage = 10;
    swordSpeed = 0.01f;
    swordCount = 18;
    hookSpeed = 0.075f;
    hookHeight = 2;
    bulletDamage = 5;
    bulletCount = 8;
    bulletMax = 8;
    jumpSpeed = 0.1f;
    jumpHeight = 2;
    react = 0.7f;
    land = false;
    gold = 0;
    seen = false;
    curSword = 0;
    curGun = 0;
    curHook = 0;
    // The weapon is held as a string. A run starts with the value unequipped and with curSword,
    // curGun and curHook at 0.
    currWeapon = "unequipped";
    // Volume defaults all lie between 0.05 and 0.9. walkVol is the lowest; gemVol, goldVol,
    // hookVol and rumVol are the highest.
    musicVol = 0.3f;
    arrowVol = 0.8f;
    bulletUpVol = 0.8f;
    crateVol = 0.8f;
    cyclopsVol = 0.7f;
    ouchVol = 0.5f;
    fleeceVol = 0.7f;
    gemVol = 0.9f;
    goldVol = 0.9f;
    gunVol = 0.3f;
    hookVol = 0.9f;
    jumpVol = 0.3f;
    magicVol = 0.6f;
    rumVol = 0.9f;
    swordVol = 0.8f;
    walkVol = 0.05f;
    waterVol = 0.8f;
}

public virtual void Update() {
}

public virtual void Main() {
}
#endregion
}
