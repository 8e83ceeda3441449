/*
 * Briefing before level2, paged by count. Pages 1 and 2 set the words text and page 3 switches the
 * display to cywords. From page 3 on, a button loads the level2 scene.
 */
using System;
using UnityEngine;

[Serializable]
public class isl2Script : MonoBehaviour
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
public GUIText cywords;
public GUISkin customSkin;
#region Constructors
public isl2Script() {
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
    if (count == 1) words.text = "Now ye be warned, cyclopses be a rather \n grumpy, private sort a’ people with an \n unfortunate hankerin' for eatin' humans. \n (Press right arrow to continue reading)";
    if (count == 2) words.text = "Polyphemus ha' been rumored ta crush \n his victims under giant boulders he \n throws and then eat up their scattered \nremains! \n (Press right arrow to continue reading, left to go back)";
    // Final page hides words and shows the second GUIText; going left shows words again.
    if (count == 2) { words.enabled = true; cywords.enabled = false; }
    // Page 1 sets no visibility. This works because reaching page 1 from page 3 passes through
    // page 2, which shows words again.
    if (count == 3) {
        words.enabled = false;
        cywords.enabled = true;
    }
}

public virtual void OnGUI() {
    GUI.skin = customSkin;
    if (count >= 3 && GUI.Button(new Rect(halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Scout the island")) Application.LoadLevel("level2");
}

public virtual void Main() {
}
#endregion
}
