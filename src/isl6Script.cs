/*
 * Briefing before level6, paged by count. Pages 1 and 2 set the words text and page 3 switches the
 * display to sirwords. From page 3 on, a button loads the level6 scene.
 */
using System;
using UnityEngine;

[Serializable]
public class isl6Script : MonoBehaviour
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
public GUIText sirwords;
public GUISkin customSkin;
#region Constructors
public isl6Script() {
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
    halfScreenW = Screen.width / 2;
    halfButtonW = buttonW / 2;
    halfScreenH = Screen.height / 2;
    halfButtonH = buttonH / 2;
    count = 0;
}

public virtual void Update() {
    if (Input.GetKeyDown("right")) count++;
    // Left needs count to be at least 2, so count bottoms out at 1 after the first right press.
    // Right has no cap, and pages past 3 keep page 3's display and the button.
    if (Input.GetKeyDown("left") && count >= 2) count--;
    if (count == 1) words.text = "It may look pretty, but it’s notorious for the Sirens \n that populate tha waters in and around it. Sirens be a \n terrifying blend o’ woman and fish. \n(Press right arrow to continue reading)";
    if (count == 2) words.text = "They’re known ta prey on all seafarin' folks who dare \n ta get near the cove. They compel their prey with \n their strikin' voices. Beware and evade \n their besotted songs, or else Poseidon help ye… \n (Press right arrow to continue reading, left to go back)";
    // Final page swaps to sirwords; going back left swaps them back.
    if (count == 2) { words.enabled = true; sirwords.enabled = false; }
    // Page 1 sets no visibility. Any way back from page 3 passes page 2 first, which shows words
    // again.
    if (count == 3) {
        words.enabled = false;
        sirwords.enabled = true;
    }
}

public virtual void OnGUI() {
    GUI.skin = customSkin;
    // The button is 200 by 100 (buttonH / 2), with its top edge halfButtonH below the screen
    // centre.
    if (count >= 3 && GUI.Button(new Rect(halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Scout the island")) Application.LoadLevel("level6");
}

public virtual void Main() {
}
#endregion
}
