using System;
[Serializable]
public class letterScript: UnityEngine.MonoBehaviour
{
    public letterScript()
    {
        // Fields get their starting sizes here; the half-prompt values are worked out once from
        // these numbers (500 / 2 = 250) and are not recomputed later if winPromptW or winPromptH
        // change.
        buttonW = 200;
        buttonH = 200;
        winPromptW = 500;
        winPromptH = 500;
        halfPromptW = winPromptW / 2;
        halfPromptH = winPromptH / 2;
    }
    public int buttonW;
    public int buttonH;
    public int winPromptW;
    public int winPromptH;
    public int halfPromptW;
    public int halfPromptH;
    public float halfScreenW;
    public float halfButtonW;
    public float halfScreenH;
    public float halfButtonH;
    public UnityEngine.Texture img;
    public UnityEngine.Texture img1;
    public UnityEngine.GUISkin customSkin;
    public override void Start()
    {
        // Screen.width / 2 is integer division, done before the result is stored in the float, so
        // an odd width such as 1023 gives 511, not 511.5.
        halfScreenW = UnityEngine.Screen.width / 2;
        // buttonW / 2 is also integer division, so halfButtonW is 100 for the default width of
        // 200.
        halfButtonW = buttonW / 2;
        halfScreenH = UnityEngine.Screen.height / 2;
        halfButtonH = buttonH / 2;
    }
    public override void OnGUI()
    {
        // The skin has to be set before the button is drawn so that the button uses it.
        UnityEngine.GUI.skin = customSkin;
        // Button rect with defaults on an 800x600 screen: x = 400 - 100 + 10 = 310, y = 300 + 100
        // + 125 = 525, width 200, height 200 / 4 = 50; clicking loads the "charSelection" scene.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(halfScreenW - halfButtonW + 10, halfScreenH + halfButtonH + 125, buttonW, buttonH / 4), "Board Ship"))
            UnityEngine.Application.LoadLevel("charSelection");
    }

    public override void Main() { }
}
[Serializable]
public class lockerScript: UnityEngine.MonoBehaviour
{
    public lockerScript()
    {
        // Same starting sizes as letterScript; halfPromptW and halfPromptH become 250 here.
        buttonW = 200;
        buttonH = 200;
        winPromptW = 500;
        winPromptH = 500;
        halfPromptW = winPromptW / 2;
        halfPromptH = winPromptH / 2;
    }
    public int buttonW;
    public int buttonH;
    public int winPromptW;
    public int winPromptH;
    public int halfPromptW;
    public int halfPromptH;
    public float halfScreenW;
    public float halfButtonW;
    public float halfScreenH;
    public float halfButtonH;
    public UnityEngine.Texture img;
    public UnityEngine.Texture img1;
    /// <summary>
    /// Dialogue step. Update advances it with the arrow keys and chooses the text to show; OnGUI
    /// reads it to decide whether the start button appears.
    /// </summary>
    public int count;
    public UnityEngine.GUIText words;
    public UnityEngine.GUISkin customSkin;
    public UnityEngine.GameObject lancaster;
    public UnityEngine.GameObject davey;
    public override void Start()
    {
        // The dialogue starts at step 0, which matches no branch below, so words keeps whatever
        // text it already had until the right arrow is first pressed.
        count = 0;
        halfScreenW = UnityEngine.Screen.width / 2;
        halfButtonW = buttonW / 2;
        halfScreenH = UnityEngine.Screen.height / 2;
        halfButtonH = buttonH / 2;
    }
    public override void Update()
    {
        // Right arrow raises count with no upper limit; past 4 no branch matches, so the step-4
        // text stays on screen.
        if (UnityEngine.Input.GetKeyDown("right"))
            count += 1;
        // Left arrow lowers count only from 2 or more, so going back stops at step 1 and never
        // returns to 0.
        if (UnityEngine.Input.GetKeyDown("left") && count >= 2)
            count -= 1;
        if (count == 1)
            words.text = "Arr, but don’t ye worry, on this journey ye’ll \n have plenty o’ time ta work yer ways \n up in rank. \n (Press right arrow to continue)";
        if (count == 2)
            words.text = "Now, ye go see Davey, the ship’s resident \n Botswain and Weapons master. She’ll get \n you suited up and ready for work. \n (Press right arrow to continue, left to go back)";
        // Step 3 hides the lancaster object's renderer and shows davey's, so only Davey is visible
        // while Davey is speaking. These are renderer changes only; the objects stay in the scene.
        if (count == 3)
        {
            lancaster.renderer.enabled = false;
            davey.renderer.enabled = true;
            words.text = "Ahoy, I’m Davey. It’s my job to survey the \n maintenance of the ship and its supply locker. \n So you’re the new recruit eh? \n Well, it’s good ta meet ya! \n (Press right arrow to continue, left to go back)";
        }
        if (count == 4)
            words.text = "Being of cabin boy rank, you now have access \n to the map and a wooden sword. As you move \n up in rank, you will gain access ta more \n types of useful tools and weapons.";
    }
    public override void OnGUI()
    {
        UnityEngine.GUI.skin = customSkin;
        // count >= 4 is tested first, so the button is only drawn and checked from step 4 onward.
        // With defaults the rect is centred horizontally at halfScreenW - 100, starts at
        // halfScreenH + 100 and is 200 by 100.
        if (count >= 4 && UnityEngine.GUI.Button(new UnityEngine.Rect(halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Start Your Adventure"))
            UnityEngine.Application.LoadLevel("map");
    }

    public override void Main() { }
}
[Serializable]
public class winScript: UnityEngine.MonoBehaviour
{
    public winScript()
    {
        buttonW = 200;
        buttonH = 200;
        winPromptW = 500;
        winPromptH = 500;
        halfPromptW = winPromptW / 2;
        halfPromptH = winPromptH / 2;
    }
    public int buttonW;
    public int buttonH;
    public int winPromptW;
    public int winPromptH;
    public int halfPromptW;
    public int halfPromptH;
    public float halfScreenW;
    public float halfButtonW;
    public float halfScreenH;
    public float halfButtonH;
    public UnityEngine.Texture img;
    public UnityEngine.Texture img1;
    public UnityEngine.GUISkin customSkin;
    public UnityEngine.GameObject boy;
    public UnityEngine.GameObject girl;
    public override void Start()
    {
        halfScreenW = UnityEngine.Screen.width / 2;
        halfButtonW = buttonW / 2;
        halfScreenH = UnityEngine.Screen.height / 2;
        halfButtonH = buttonH / 2;
        // Only the exact strings "female" and "male" match; for any other value, neither the girl
        // nor the boy renderer is turned on.
        if (GLvars.characterGender == "female")
            girl.renderer.enabled = true;
        else if (GLvars.characterGender == "male")
            boy.renderer.enabled = true;
    }
    public override void OnGUI()
    {
        UnityEngine.GUI.skin = customSkin;
        // Same placement as letterScript's button (200 wide, 50 high, offset 125 below the button
        // half-height); clicking loads the "credits" scene.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(halfScreenW - halfButtonW + 10, halfScreenH + halfButtonH + 125, buttonW, buttonH / 4), "Credits"))
            UnityEngine.Application.LoadLevel("credits");
    }

    public override void Main() { }
}
[Serializable]
public class IsEnd: UnityEngine.MonoBehaviour
{
    public override void Start()
    {
    }
    public override void Update()
    {
        // Runs every frame and compares the player's x, taken from GLvars.playerX, with this
        // marker's x; reaching or passing the marker ends the level only when enough gold has been
        // collected.
        if (GLvars.playerX >= transform.position.x)
        {
            if (GLvars.gold < GLvars.totalGold)
            {
                charScript.right = false;
            }
            else
            {
                // On a win, the shared state is reset before the map loads: monsterDead is
                // cleared, health goes back to 100 and wonLevel is raised.
                GLvars.monsterDead = false;
                GLvars.charHealth = 100;
                GLvars.wonLevel = true;
                // Every level flag that is set gets its matching won flag, so if several flags
                // were set at once, all of them are marked as won.
                if (GLvars.level1 == true)
                    GLvars.level1won = true;
                if (GLvars.level2 == true)
                    GLvars.level2won = true;
                if (GLvars.level3 == true)
                    GLvars.level3won = true;
                if (GLvars.level4 == true)
                    GLvars.level4won = true;
                if (GLvars.level5 == true)
                    GLvars.level5won = true;
                if (GLvars.level6 == true)
                    GLvars.level6won = true;
                if (GLvars.level7 == true)
                    GLvars.level7won = true;
                if (GLvars.level8 == true)
                    GLvars.level8won = true;
                UnityEngine.Application.LoadLevel("map");
            }
        }
        if (GLvars.playerX < transform.position.x)
            charScript.right = true;
    }

    public override void Main() { }
}
[Serializable]
public class IsEndFinal: UnityEngine.MonoBehaviour
{
    public override void Start()
    {
    }
    public override void Update()
    {
        // Unlike IsEnd, no gold check is made: crossing this marker loads the "endConvo" scene
        // straight away.
        if (GLvars.playerX >= transform.position.x)
            UnityEngine.Application.LoadLevel("endConvo");

    }

    public override void Main() { }
}
[Serializable]
public class apolloBullet: UnityEngine.MonoBehaviour
{
    public bool moving;
    public float origPos;
    /// <summary>
    /// Shared by every apolloBullet. The spawner sets it just before creating a bullet, and Start
    /// copies it into realRight, so changing it later does not turn around bullets already in
    /// flight.
    /// </summary>
    public static bool right = false;
    public bool realRight;
    public UnityEngine.GameObject blinder;
    public override void Start()
    {
        moving = true;
        realRight = right;
        origPos = transform.position.x;
        // Bullets heading right have their rotation's y component set to 180 before they start
        // moving.
        if (realRight == true)
        {
            UnityEngine.Quaternion rotation = transform.rotation;
            rotation.y = 180;
            transform.rotation = rotation;
        }
    }
    public override void Update()
    {
        // Moves 0.05 units per Update call, not scaled by frame time, so the speed depends on
        // frame rate. This class has no range limit, so the bullet keeps going until it collides
        // or enters a trigger.
        if (!realRight)
        {
            UnityEngine.Vector3 position = transform.position;
            position.x = transform.position.x - 0.05f;
            transform.position = position;
        }
        else
        {
            UnityEngine.Vector3 position = transform.position;
            position.x = transform.position.x + 0.05f;
            transform.position = position;
        }
    }
    public override void OnCollisionEnter(UnityEngine.Collision col)
    {
        if (col.gameObject.CompareTag("player"))
        {
            // The hurt sound is chosen by gender; for any other value no sound plays, but the
            // damage below still applies.
            if (GLvars.characterGender == "female")
                UnityEngine.AudioSource.PlayClipAtPoint((UnityEngine.AudioClip)UnityEngine.Resources.Load("Sounds/femaleOuch"), transform.position, GLvars.ouchVol);
            else if (GLvars.characterGender == "male")
                UnityEngine.AudioSource.PlayClipAtPoint((UnityEngine.AudioClip)UnityEngine.Resources.Load("Sounds/maleOuch"), transform.position, GLvars.ouchVol);
            // Each hit takes 15 from the shared player health, so a player at 100 drops to 85.
            GLvars.charHealth -= 15;
            // Spawns the blinder prefab where the hit happened; blinderScript removes it after 3
            // seconds.
            UnityEngine.Object.Instantiate(blinder, transform.position, UnityEngine.Quaternion.identity);
            moving = false;
            UnityEngine.Object.Destroy(gameObject);
        }
    }
    public override void OnTriggerEnter(UnityEngine.Collider col)
    {
        // Any trigger volume removes the bullet, whatever it belongs to.
        UnityEngine.Object.Destroy(gameObject);
    }

    public override void Main() { }
}
[Serializable]
public class blinderScript: UnityEngine.MonoBehaviour
{
    public float beginTime;
    public override void Start()
    {
        // Records when the object appeared, so its lifetime is counted from Start, not from when
        // the scene loaded.
        beginTime = UnityEngine.Time.time;
    }
    public override void Update()
    {
        // Time.time is in seconds, so the object removes itself on the first frame at least 3 s
        // after Start.
        if (UnityEngine.Time.time - beginTime >= 3)
            UnityEngine.Object.Destroy(gameObject);
    }

    public override void Main() { }
}
[Serializable]
public class bulletPickupScript: UnityEngine.MonoBehaviour
{
    public override void Start()
    {
    }
    public override void Update()
    {
    }
    public override void OnCollisionEnter(UnityEngine.Collision col)
    {
        // Only the player can pick this up, and only while charScript.bulletCount is at least 2;
        // otherwise the pickup stays in the scene and can be touched again later.
        if (col.gameObject.CompareTag("player") && charScript.bulletCount >= 2)
        {
            UnityEngine.AudioSource.PlayClipAtPoint((UnityEngine.AudioClip)UnityEngine.Resources.Load("Sounds/bulletUpSound"), transform.position, GLvars.bulletUpVol);
            // Takes exactly 2 from bulletCount, then removes the pickup so it cannot be used
            // twice.
            charScript.bulletCount -= 2;
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public override void Main() { }
}
[Serializable]
public class bulletScript: UnityEngine.MonoBehaviour
{
    public bool moving;
    public float origPos;
    /// <summary>
    /// Shared by every bulletScript; the shooter sets it before spawning, and Start copies it into
    /// realRight so each bullet keeps its own direction.
    /// </summary>
    public static bool right = false;
    public bool realRight;
    public override void Start()
    {
        moving = true;
        origPos = transform.position.x;
        realRight = right;
    }
    public override void Update()
    {
        // moving is set to false only in the collision handler, just before the bullet is
        // destroyed.
        if (moving == true)
        {
            if (realRight == true)
            {
                UnityEngine.Vector3 position = transform.position;
                position.x = transform.position.x + 0.05f;
                transform.position = position;
            }
            else
            {
                UnityEngine.Vector3 position = transform.position;
                position.x = transform.position.x - 0.05f;
                transform.position = position;
            }
        }
        // Range limit of 5 units either way from where the bullet spawned: with origPos 2 it is
        // removed at x >= 7 or x <= -3, which takes about 100 Updates at 0.05 units each.
        if (transform.position.x >= origPos + 5 || transform.position.x <= origPos - 5)
            UnityEngine.Object.Destroy(gameObject);
    }
    public override void OnCollisionEnter(UnityEngine.Collision col)
    {
        // Each monster tag maps to a different component type. The cast must match the tag,
        // because GetComponent would not find a component of the wrong type.
        if (col.gameObject.CompareTag("monster1"))
        {
            monsterReal hb = (monsterReal)col.gameObject.GetComponent(typeof(monsterReal));
            // Damage comes from the shared GLvars.bulletDamage, so every bullet deals the same
            // amount, whichever monster type it hits.
            hb.health = hb.health - GLvars.bulletDamage;
            UnityEngine.Debug.Log("AAAHHHHHHH I got hit! My health is " + hb.health);
            // Knockback pushes the monster away from the bullet by GLvars.react. A bullet left of
            // the monster moves it right; otherwise it moves it left, and equal x counts as "right
            // of", so the two checks never both apply.
            if (transform.position.x < col.transform.position.x)
            {
                UnityEngine.Vector3 position = col.transform.position;
                position.x = col.transform.position.x + GLvars.react;
                col.transform.position = position;
            }
            if (transform.position.x >= col.transform.position.x)
            {
                UnityEngine.Vector3 position = col.transform.position;
                position.x = col.transform.position.x - GLvars.react;
                col.transform.position = position;
            }
            moving = false;
            UnityEngine.Object.Destroy(gameObject);
        }
        if (col.gameObject.CompareTag("monster3"))
        {
            monsterReal1 hb = (monsterReal1)col.gameObject.GetComponent(typeof(monsterReal1));
            hb.health = hb.health - GLvars.bulletDamage;
            UnityEngine.Debug.Log("AAAHHHHHHH I got hit! My health is " + hb.health);
            if (transform.position.x < col.transform.position.x)
            {
                UnityEngine.Vector3 position = col.transform.position;
                position.x = col.transform.position.x + GLvars.react;
                col.transform.position = position;
            }
            if (transform.position.x >= col.transform.position.x)
            {
                UnityEngine.Vector3 position = col.transform.position;
                position.x = col.transform.position.x - GLvars.react;
                col.transform.position = position;
            }
            moving = false;
            UnityEngine.Object.Destroy(gameObject);
        }
        if (col.gameObject.CompareTag("monster2"))
        {
            monsterReal2 hb = (monsterReal2)col.gameObject.GetComponent(typeof(monsterReal2));
            hb.health = hb.health - GLvars.bulletDamage;
            if (transform.position.x < col.transform.position.x)
            {
                UnityEngine.Vector3 position = col.transform.position;
                position.x = col.transform.position.x + GLvars.react;
                col.transform.position = position;
            }
            if (transform.position.x >= col.transform.position.x)
            {
                UnityEngine.Vector3 position = col.transform.position;
                position.x = col.transform.position.x - GLvars.react;
                col.transform.position = position;
            }
            moving = false;
            UnityEngine.Object.Destroy(gameObject);
        }
        if (col.gameObject.CompareTag("monster"))
        {
            // The untyped "monster" tag changes the static testMonsterScript.health instead of a
            // component on the hit object, so every object with this tag shares one health value.
            testMonsterScript.health = testMonsterScript.health - GLvars.bulletDamage;
            if (transform.position.x < col.transform.position.x)
            {
                UnityEngine.Vector3 position = col.transform.position;
                position.x = col.transform.position.x + GLvars.react;
                col.transform.position = position;
            }
            if (transform.position.x >= col.transform.position.x)
            {
                UnityEngine.Vector3 position = col.transform.position;
                position.x = col.transform.position.x - GLvars.react;
                col.transform.position = position;
            }
            moving = false;
            UnityEngine.Object.Destroy(gameObject);
        }
        // Reached after every collision, tagged or not, so any contact at all, including walls and
        // the player, removes the bullet.
        UnityEngine.Object.Destroy(gameObject);
    }
    public override void OnTriggerEnter(UnityEngine.Collider col)
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    public override void Main() { }
}
[Serializable]
public class calypsoBullet: UnityEngine.MonoBehaviour
{
    public bool moving;
    public float origPos;
    public static bool right = false;
    public bool realRight;
    public override void Start()
    {
        moving = true;
        // Direction is copied from the shared static right at spawn, as in the other bullet
        // classes.
        realRight = right;
        origPos = transform.position.x;
    }
    public override void Update()
    {
        // Moves 0.05 units per Update with no range limit; it is removed only by a collision with
        // the player or by entering a trigger.
        if (!realRight)
        {
            UnityEngine.Vector3 position = transform.position;
            position.x = transform.position.x - 0.05f;
            transform.position = position;
        }
        else
        {
            UnityEngine.Vector3 position = transform.position;
            position.x = transform.position.x + 0.05f;
            transform.position = position;
        }
    }
    public override void OnCollisionEnter(UnityEngine.Collision col)
    {

        if (col.gameObject.CompareTag("player"))
        {
            if (GLvars.characterGender == "female")
                UnityEngine.AudioSource.PlayClipAtPoint((UnityEngine.AudioClip)UnityEngine.Resources.Load("Sounds/femaleOuch"), transform.position, GLvars.ouchVol);
            else if (GLvars.characterGender == "male")
                UnityEngine.AudioSource.PlayClipAtPoint((UnityEngine.AudioClip)UnityEngine.Resources.Load("Sounds/maleOuch"), transform.position, GLvars.ouchVol);
            // Same 15-point damage as apolloBullet, but instead of spawning a blinder it sets the
            // shared GLvars.confused flag. This class never clears that flag.
            GLvars.charHealth -= 15;
            GLvars.confused = true;
            moving = false;
            UnityEngine.Object.Destroy(gameObject);
        }
    }
    public override void OnTriggerEnter(UnityEngine.Collider col)
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    public override void Main() { }
}
[Serializable]
public class cameraDiagScript: UnityEngine.MonoBehaviour
{
    public override void Start()
    {
        UnityEngine.AudioSource audioSource;
        // The AudioSource is added at run time with the string form of AddComponent and cast, so
        // the camera object does not need one set up beforehand.
        audioSource = (UnityEngine.AudioSource)gameObject.AddComponent("AudioSource");
        audioSource.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Sounds/Music/Main theme");
        // Volume is read from GLvars.musicVol once, at Start; later changes to that value do not
        // reach this source.
        audioSource.volume = GLvars.musicVol;
        audioSource.loop = true;
        audioSource.Play();
    }
    public override void Update()
    {
    }

    public override void Main() { }
}
[Serializable]
public class cameraMapScript: UnityEngine.MonoBehaviour
{
    public override void Start()
    {
        UnityEngine.AudioSource audioSource;
        audioSource = (UnityEngine.AudioSource)gameObject.AddComponent("AudioSource");
        // Same setup as cameraDiagScript, but it loops the "Travel" track.
        audioSource.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Sounds/Music/Travel");
        audioSource.volume = GLvars.musicVol;
        audioSource.loop = true;
        audioSource.Play();
    }
    public override void Update()
    {
    }

    public override void Main() { }
}
[Serializable]
public class cameraScript: UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject player;
    public override void Start()
    {
        UnityEngine.AudioSource audioSource;
        audioSource = (UnityEngine.AudioSource)gameObject.AddComponent("AudioSource");
        audioSource.volume = GLvars.musicVol;
        audioSource.loop = true;
        // The music track is picked from the level flags in order. If flags from more than one
        // group are set, the first matching group wins, and if none is set, no clip is assigned
        // before Play.
        if (GLvars.level1 || GLvars.level2 || GLvars.level3 || GLvars.level4)
            audioSource.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Sounds/Music/Island theme");
        else if (GLvars.level5 || GLvars.level6 || GLvars.level7)
            audioSource.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Sounds/Music/Island Theme 2");
        else if (GLvars.level8)
            audioSource.clip = (UnityEngine.AudioClip)UnityEngine.Resources.Load("Sounds/Music/Boss Fight(fixed)");
        audioSource.Play();
    }
    public override void Update()
    {
        // Copies the player's x, then y, each through a separate Vector3 read and write, so the
        // camera's own z position stays the same and the camera follows the player in the plane
        // only.
        UnityEngine.Vector3 position = transform.position;
        position.x = player.transform.position.x;
        transform.position = position;
        position = transform.position;
        position.y = player.transform.position.y;
        transform.position = position;
    }

    public override void Main() { }
}
