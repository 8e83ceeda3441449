/*
 * Shows a character attributes window that the c key opens and closes. Its buttons raise the
 * shared GLvars.maxCharHealth by 1 and GLvars.charSpeed by 0.05 per click. Update flips showBox on
 * the key press, and OnGUI draws the window only while showBox is true, centred using screen sizes
 * read once in Start.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class charProgression : MonoBehaviour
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
public bool showBox;
#region Constructors
/// <summary>
/// halfPromptW and halfPromptH are derived only here, from 500. Changing winPromptW or winPromptH
/// alone therefore leaves the window off centre.
/// </summary>
public charProgression() {
    buttonW = 25;
    buttonH = 25;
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

public virtual void Update() {
    if (Input.GetKeyDown("c")) {
        showBox = !showBox;
        print(showBox);
    }
}

public virtual void OnGUI() {
    GUI.skin = customSkin;
    if (showBox == true) {
        // The group is centred: on a 1024 by 768 screen it starts at (262, 134) and is 500 pixels
        // square. Rects inside the group are relative to it, so the close button at x 475 sits in
        // its top right corner.
        GUI.BeginGroup(new Rect(halfScreenW - halfPromptW, halfScreenH - halfPromptH, winPromptW, winPromptH));
        GUI.Box(new Rect(0, 0, winPromptW, winPromptH), "Character Attributes");
        if (GUI.Button(new Rect(winPromptW / 2, 50, 200, 50), RuntimeServices.op_Addition("Current max health is: ", GLvars.maxCharHealth.ToString()))) {
            GLvars.maxCharHealth++;
            print(GLvars.maxCharHealth);
        }
        if (GUI.Button(new Rect(winPromptW / 2, 125, 200, 50), RuntimeServices.op_Addition("Current speed is: ", GLvars.charSpeed.ToString()))) {
            GLvars.charSpeed += 0.05f;
            print(GLvars.charSpeed);
        }
        if (GUI.Button(new Rect(winPromptW / 2, 200, 200, 50), RuntimeServices.op_Addition("Current total gold is: ", GLvars.totalGold.ToString()))) {
            print("Item! Three!");
        }
        if (GUI.Button(new Rect(winPromptW / 2, 275, 200, 50), "4")) {
            print("Item! Four!");
        }
        if (GUI.Button(new Rect(winPromptW - buttonW, 0, buttonW, buttonH), "X")) {
            print("BEEP BOOP");
            showBox = false;
        }
        GUI.EndGroup();
    }
}

public virtual void Main() {
}
#endregion
}
