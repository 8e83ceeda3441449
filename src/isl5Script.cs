/*
 * Briefing before level5, paged by count. Pages 1 and 2 set the words text and page 3 switches the
 * display to calwords. From page 3 on, a button loads the level5 scene.
 */
using System;
using UnityEngine;

[Serializable]
public class isl5Script : MonoBehaviour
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
#region Constructors
public isl5Script() {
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
    count = 0;
    halfScreenW = Screen.width / 2;
    halfButtonW = buttonW / 2;
    halfScreenH = Screen.height / 2;
    halfButtonH = buttonH / 2;
}

public virtual void Update() {
    if (Input.GetKeyDown("right")) count++;
    // Left needs count to be at least 2, so count bottoms out at 1 after the first right press.
    // Right has no cap, and pages past 3 keep page 3's display and the button.
    if (Input.GetKeyDown("left") && count >= 2) count--;
    if (count == 1) words.text = "This be Ogygia, the isle o' mirage. Trust me, \n it will seem ta contain paradise, but \n don’t let that trick ye. It’s home ta the sea \n nymph Calypso. \n(Press right arrow to continue reading)";
    if (count == 2) words.text = "She’s beautiful that one, but lonely… \n if she's alerted ta yer presence she will \n attempt ta keep you on her island. So hurry \n back, eh, Matey? \n (Press right arrow to continue reading, left to go back)";
    // Final page swaps to calwords; going back left swaps them back.
    if (count == 2) { words.enabled = true; calwords.enabled = false; }
    // Page 1 sets no visibility. Any way back from page 3 passes page 2 first, which shows words
    // again.
    if (count == 3) {
        words.enabled = false;
        calwords.enabled = true;
    }
}

public virtual void OnGUI() {
    GUI.skin = customSkin;
    if (count >= 3 && GUI.Button(new Rect(halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Scout the island")) Application.LoadLevel("level5");
}

public virtual void Main() {
}
#endregion
}
