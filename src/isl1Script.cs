/*
 * Briefing before level1. The right arrow moves count forward and page 1 replaces the words text.
 * From page 1 on, OnGUI shows a button that loads the level1 scene.
 */
using System;
using UnityEngine;

[Serializable]
public class isl1Script : MonoBehaviour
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
public GUISkin customSkin;
public GUIText words;
#region Constructors
public isl1Script() {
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
    // Left only works from count 2 upward. Once page 1 is reached, count never drops back to 0, so
    // the button stays, and pages past 1 keep page 1's text.
    if (Input.GetKeyDown("left") && count >= 2) count--;
    if (count == 1) words.text = "It’ll be yer job when we run aground \n to go scout out the island and make sure there aren’t \n any nasty surprises waiting for the rest of the crew.";
}

public virtual void OnGUI() {
    GUI.skin = customSkin;
    if (count >= 1 && GUI.Button(new Rect(halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Scout the island")) Application.LoadLevel("level1");
}

public virtual void Main() {
}
#endregion
}
