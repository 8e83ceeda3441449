/*
 * Briefing before level7. Page 1 sets the words text and shows words, and page 2 switches the
 * display to apwords. From page 2 on, a button loads the level7 scene.
 */
using System;
using UnityEngine;

[Serializable]
public class isl7Script : MonoBehaviour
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
public GUIText apwords;
public GUISkin customSkin;
#region Constructors
public isl7Script() {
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
    // Left needs count to be at least 2, so pressing it on page 2 returns to page 1 but never to
    // 0. Right has no cap, and pages past 2 keep page 2's display.
    if (Input.GetKeyDown("left") && count >= 2) count--;
    if (count == 1) words.text = "Rumor speaks that Apollo is rarely on the island. So \n try not ta bother any o' the cattle and ye'll be fine. \n But if Apollo IS on tha island, he will likely \n not take kindly ta trespassers, savvy? \n (Press right arrow to continue reading)";
    // Final page swaps to apwords; going back left swaps them back.
    if (count == 1) { words.enabled = true; apwords.enabled = false; }
    if (count == 2) {
        words.enabled = false;
        apwords.enabled = true;
    }
}

public virtual void OnGUI() {
    GUI.skin = customSkin;
    // On a 1024 by 768 screen the 200 by 100 button starts at x 412, y 484.
    if (count >= 2 && GUI.Button(new Rect(halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Scout the island")) Application.LoadLevel("level7");
}

public virtual void Main() {
}
#endregion
}
