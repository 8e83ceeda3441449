/*
 * Draws one Return Home button that loads the title scene, placed using screen sizes read once in
 * Start.
 */
using System;
using UnityEngine;

[Serializable]
public class creditScript : MonoBehaviour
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
#region Constructors
public creditScript() {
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
}

public virtual void OnGUI() {
    GUI.skin = customSkin;
    // The button is 200 wide and 50 high (buttonH / 4). On a 1024 by 768 screen it lands at x 422,
    // y 609, which is 10 pixels right of and 125 pixels below the point (halfScreenW -
    // halfButtonW, halfScreenH + halfButtonH).
    if (GUI.Button(new Rect(halfScreenW - halfButtonW + 10, (halfScreenH + halfButtonH) + 125, buttonW, buttonH / 4), "Return Home")) Application.LoadLevel("title");
}

public virtual void Main() {
}
#endregion
}
