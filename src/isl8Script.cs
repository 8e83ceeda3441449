/*
 * Briefing before level8. Page 1 sets the words text and shows words, and page 2 switches the
 * display to capwords. From page 2 on, a Fight the Captain button loads the level8 scene.
 */
using System;
using UnityEngine;

[Serializable]
public class isl8Script : MonoBehaviour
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
public GUISkin customSkin;
public int count;
public GUIText words;
public GUIText capwords;
#region Constructors
public isl8Script() {
    buttonW = 200;
    buttonH = 200;
    winPromptW = 500;
    winPromptH = 500;
    halfPromptW = winPromptW / 2;
    halfPromptH = winPromptH / 2;
}
#endregion
#region Methods
/// <summary>
/// Unlike the other briefing scripts, Start leaves count alone. Paging begins from whatever value
/// the serialized count field holds when the scene loads.
/// </summary>
public virtual void Start() {
    halfScreenW = Screen.width / 2;
    halfButtonW = buttonW / 2;
    halfScreenH = Screen.height / 2;
    halfButtonH = buttonH / 2;
}

public virtual void Update() {
    if (Input.GetKeyDown("right")) count++;
    // Left needs count to be at least 2, so it can step back from page 2 to page 1 but not to 0.
    if (Input.GetKeyDown("left") && count >= 2) count--;
    if (count == 1) words.text = "Morgan…this be Captain O’Malley captain of the \nQueen’s Revenge. Captain, this here be Morgan, one \nof the Queen’s best scouts. I swear by me boots! \n(Press the right arrow to continue reading)";
    // Final page swaps to capwords; going back left swaps them back.
    if (count == 1) { words.enabled = true; capwords.enabled = false; }
    if (count == 2) {
        words.enabled = false;
        capwords.enabled = true;
    }
}

public virtual void OnGUI() {
    GUI.skin = customSkin;
    if (count >= 2 && GUI.Button(new Rect(halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH / 2), "Fight the Captain")) Application.LoadLevel("level8");
}

public virtual void Main() {
}
#endregion
}
