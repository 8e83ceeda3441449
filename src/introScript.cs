/*
 * Title screen Play Game button that loads the letter scene, centred horizontally using screen
 * sizes read once in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class introScript : MonoBehaviour
{
public GUISkin customSkin;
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
#region Constructors
public introScript() {
    buttonW = 200;
    buttonH = 100;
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
}

public virtual void OnGUI() {
    GUI.skin = customSkin;
    // GUI.enabled is set to true before drawing so the button accepts clicks. On a 1024 by 768
    // screen the 200 by 100 button sits at x 412, y 434.
    GUI.enabled = true;
    if (GUI.Button(new Rect(halfScreenW - halfButtonW, halfScreenH + halfButtonH, buttonW, buttonH), "Play Game")) Application.LoadLevel("letter");
}

public virtual void Main() {
}
#endregion
}
