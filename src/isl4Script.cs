/*
 * Briefing before level4. Page 1 sets the words text and shows words, and page 2 switches the
 * display to cirwords. From page 2 on, a button loads the level4 scene.
 */
using System;
using UnityEngine;

[Serializable]
public class isl4Script : MonoBehaviour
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
public GUIText cirwords;
public GUISkin customSkin;
#region Constructors
public isl4Script() {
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
    // Left needs count to be at least 2, so pressing it on page 2 returns to page 1 but never to
    // 0. Right has no cap, and pages past 2 keep page 2's display.
    if (Input.GetKeyDown("left") && count >= 2) count--;
    if (count == 1) words.text = "She’s a fearful sorceress… renowned around these \n parts for her mesmerizin' beauty and terrifyin' power. \n (Press right arrow key to continue reading)";
    // Final page swaps to cirwords; going back left swaps them back.
    if (count == 1) { words.enabled = true; cirwords.enabled = false; }
    if (count == 2) {
        words.enabled = false;
        cirwords.enabled = true;
    }
}

public virtual void OnGUI() {
    GUI.skin = customSkin;
    // The button is 200 by 100 (buttonH / 2), with its top edge halfButtonH below the screen
    // centre.
    if (count >= 2 && GUI.Button(new Rect(halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Scout the island")) Application.LoadLevel("level4");
}

public virtual void Main() {
}
#endregion
}
