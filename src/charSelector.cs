/*
 * Draws two image buttons, one per playable character, that store the chosen gender and name in
 * GLvars and then load the locker scene. The half sizes are worked out once in Start and reused by
 * every OnGUI call.
 */
using UnityEngine;

public class charSelector : MonoBehaviour {
	
	public GUISkin customSkin;
	
	public int buttonW = 200;
	public int buttonH = 200;
	public int winPromptW = 500;
	public int winPromptH = 500;
	public int halfPromptW;
	public int halfPromptH;
	public float halfScreenW;
	public float halfButtonW;
	public float halfScreenH;
	public float halfButtonH;
	public Texture img;
	public Texture img1;
	
	public charSelector() {
		halfPromptW = winPromptW / 2;
		halfPromptH = winPromptH / 2;
	}
	
	// Use this for initialization
	public virtual void  Start () {
		// Screen.width/2 and buttonW/2 are integer divisions before the float store. With a 1024
		// by 768 screen and 200 by 200 buttons, the left button starts at x 212 and the right one
		// at 612, and both tops sit at 334.
		halfScreenW = Screen.width/2;
		halfButtonW = buttonW/2;
		halfScreenH = Screen.height/2;
		halfButtonH = buttonH/2;	
	}
	
	public virtual void  OnGUI()
	{
		GUI.skin = customSkin;
		GUI.enabled = true;
		
		
		if(GUI.Button(new Rect(halfScreenW - halfButtonW*3, halfScreenH - halfButtonH + 50, buttonW, buttonH), 
		              img))
		{
			print("Boy Character?");
			GLvars.characterGender = "male";
			GLvars.characterName = "Seamus";
			print(GLvars.characterGender);
			print(GLvars.characterName);
			
			
			Application.LoadLevel("locker");
		}
		
		if(GUI.Button(new Rect(halfScreenW + halfButtonW, halfScreenH - halfButtonH + 50, buttonW, buttonH), 
		              img1))
		{
			print("Girl Character?");
			GLvars.characterGender = "female";
			GLvars.characterName = "Clarice";
			print(GLvars.characterGender);
			print(GLvars.characterName);
			
			Application.LoadLevel("locker");
		}}
	
	public virtual void  Main () {

	}
}
