/*
 * Runs the closing dialogue as pages counted in count. The right arrow moves forward, the left
 * arrow moves back, and Update shows or hides the speaker sprites and the two GUIText boxes for
 * page 0, 1 or 2. The page 0 text depends on whether GLvars.fleeceGiven holds true or false. From
 * page 2 on, OnGUI offers a button that loads the win scene.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class endConvoScript : MonoBehaviour
{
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
public Texture img;
public Texture img1;
public int count;
public GUIText words;
public GUIText calwords;
public GUISkin customSkin;
public GameObject davey;
public GameObject lancaster;
public GameObject cap;
public GameObject capBack;
public GameObject back;
#region Constructors
public endConvoScript() {
    buttonW = 200;
    buttonH = 200;
    winPromptW = 500;
    winPromptH = 500;
    halfPromptW = winPromptW / 2;
    halfPromptH = winPromptH / 2;
}
#endregion
#region Methods
public virtual void Start() {
    // Makes the cursor visible for the button drawn in OnGUI.
    Screen.showCursor = true;
    count = 0;
    halfScreenW = Screen.width / 2;
    halfButtonW = buttonW / 2;
    halfScreenH = Screen.height / 2;
    halfButtonH = buttonH / 2;
}

public virtual void Update() {
    if (Input.GetKeyDown("right")) count++;
    // Left only steps back while count is at least 1, so count never goes below 0. Right has no
    // cap, and pages past 2 keep the page 2 display and the button as they are.
    if (Input.GetKeyDown("left") && count >= 1) count--;
    if (RuntimeServices.EqualityOperator(GLvars.fleeceGiven, true) && count == 0) words.text = "This…this be the golden fleece…well swab me decks \nand call me a ship, it really does exist! Ahaha, \nthis be one of the happiest days o’ my life! Here, \ntake my Captain's hat. The Queen’s Revenge, she’s \nyours now! With this fleece I can buy ten Queen’s \nrevenge. Hades, I could even settle down in Florin \nlike I always wanted! \n(Press right arrow to continue reading)";
    if (RuntimeServices.EqualityOperator(GLvars.fleeceGiven, false) && count == 0) words.text = "Ow! Ah, ta be honest I was starting ta lose hope \nthat I’d ever meet a pirate who could defeat me…. \nArrr, Good on ya Mate! Or should I say Captain? \n(Press right arrow to continue reading)";
    // Back on page 0 the captain speaks again.
    if (count == 0) {
        words.enabled = true;
        capBack.renderer.enabled = true;
        lancaster.renderer.enabled = false;
        cap.renderer.enabled = true;
        back.renderer.enabled = false;
        calwords.enabled = false;
    }
    // Page 1 hides davey and page 0 never shows it, so stepping back from page 2 to page 0 leaves
    // davey hidden.
    if (count == 1) {
        words.enabled = false;
        capBack.renderer.enabled = false;
        lancaster.renderer.enabled = true;
        davey.renderer.enabled = false;
        cap.renderer.enabled = false;
        back.renderer.enabled = true;
        calwords.enabled = true;
        calwords.text = "Ha! Always knew ye had the making a greatness in ye! \nYe earned this. Don’t be forgettin’ ole’ Lancaster \nnow that yer the big Captain, eh? \n(Press right arrow to continue reading, left to go back)";
    }
    // Page 2 keeps the rest of page 1's state. It only swaps lancaster for davey and replaces the
    // calwords text.
    if (count == 2) {
        lancaster.renderer.enabled = false;
        davey.renderer.enabled = true;
        calwords.text = "Shiver me timbers, I always knew ye could do it \nMorgan! I mean Captain Morgan! Ah! \nI’m just so excited for ye!";
    }
}

public virtual void OnGUI() {
    GUI.skin = customSkin;
    if (count >= 2 && GUI.Button(new Rect(halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Sail the High Seas")) Application.LoadLevel("win");
}

public virtual void Main() {
}
#endregion
}
