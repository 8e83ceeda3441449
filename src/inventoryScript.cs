/*
 * Shows an inventory window that the 'i' key opens and closes, and equips a weapon by writing its
 * name into GLvars.currWeapon. Update flips showBox. OnGUI draws the window in the middle of the
 * screen with four 200-pixel slots and takes each slot's icon from the static upgrade indices on
 * charScript. A click on any slot, or on the corner 'X', closes the window. The mouse cursor is
 * shown only while the window is open.
 */
using UnityEngine;

[System.Serializable]
public class inventoryScript : MonoBehaviour
{ 
	public GUISkin customSkin;
	/// <summary>
	/// Size of the corner close button. The constructor sets both to 25.
	/// </summary>
	public int buttonW;
	public int buttonH;
	public int winPromptW;
	public int winPromptH;
	public int halfPromptW;
	public int halfPromptH;
	/// <summary>
	/// These are floats, but Start fills them from integer divisions, so each holds a whole number.
	/// </summary>
	public float halfScreenW;
	public float halfButtonW;
	public float halfScreenH;
	public float halfButtonH;
	public bool showBox;
	public Texture sword0;
	public Texture sword1;
	public Texture sword2;
	public Texture gun0;
	public Texture gun1;
	public Texture hook0;
	public Texture hook1;
	public Texture unequipped;


	public inventoryScript()
	{
		this.buttonW = 25;
		this.buttonH = 25;
	}
	
	/// <summary>
	/// Screen size is read once here, and OnGUI reuses these halves. With 475, 475 / 2 gives 237 in
	/// integer division, so the window's left edge is at halfScreenW - 237.
	/// </summary>
	public virtual void Start()
	{
		this.winPromptW = 475;
		this.winPromptH = 475;
		this.halfPromptH = this.winPromptH / 2;
		this.halfPromptW = this.winPromptW / 2;
		// Screen.width / 2 divides integers before the float store, so 1025 gives 512.
		this.halfScreenW = Screen.width / 2;
		this.halfButtonW = this.buttonW / 2;
		this.halfScreenH = Screen.height / 2;
		this.halfButtonH = this.buttonH / 2;
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyDown("i"))
		{
			this.showBox = !this.showBox;
			print(this.showBox);
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = this.customSkin;
		if (!this.showBox)
		{
			Screen.showCursor = false;
		}
		if (this.showBox == true)
		{
			Screen.showCursor = true;
			GUI.BeginGroup(new Rect(this.halfScreenW - this.halfPromptW, this.halfScreenH - this.halfPromptH, this.winPromptW, this.winPromptH));
			GUI.Box(new Rect(0, 0, this.winPromptW, this.winPromptH), "Inventory");
			// swordIndex picks the sword icon. Any value other than 0, 1 or 2 draws no sword
			// button.
			if (charScript.swordIndex == 0)
			{
				if (GUI.Button(new Rect(25, 25, 200, 200), this.sword0))
				{
					print("Sword");
					GLvars.currWeapon = "sword";
					this.showBox = false;
				}
			}
			else
			{
				if (charScript.swordIndex == 1)
				{
					if (GUI.Button(new Rect(25, 25, 200, 200), this.sword1))
					{
						print("Sword");
						GLvars.currWeapon = "sword";
						this.showBox = false;
					}
				}
				else
				{
					if (charScript.swordIndex == 2 && GUI.Button(new Rect(25, 25, 200, 200), this.sword2))
					{
						print("Sword");
						GLvars.currWeapon = "sword";
						this.showBox = false;
					}
				}
			}
			// An index of -1 draws a "???" button that still equips the item. The hook slot below
			// works the same way.
			if (charScript.gunIndex == -1)
			{
				if (GUI.Button(new Rect(250, 25, 200, 200), "???"))
				{
					print("Gun");
					GLvars.currWeapon = "gun";
					this.showBox = false;
				}
			}
			else
			{
				if (charScript.gunIndex == 0)
				{
					if (GUI.Button(new Rect(250, 25, 200, 200), this.gun0))
					{
						print("Gun");
						GLvars.currWeapon = "gun";
						this.showBox = false;
					}
				}
				else
				{
					if (charScript.gunIndex == 1 && GUI.Button(new Rect(250, 25, 200, 200), this.gun1))
					{
						print("Gun");
						GLvars.currWeapon = "gun";
						this.showBox = false;
					}
				}
			}
			if (charScript.hookIndex == -1)
			{
				if (GUI.Button(new Rect(25, 250, 200, 200), "???"))
				{
					print("Hook");
					GLvars.currWeapon = "hook";
					this.showBox = false;
				}
			}
			else
			{
				if (charScript.hookIndex == 0)
				{
					if (GUI.Button(new Rect(25, 250, 200, 200), this.hook0))
					{
						print("Hook");
						GLvars.currWeapon = "hook";
						this.showBox = false;
					}
				}
				else
				{
					if (charScript.hookIndex == 1 && GUI.Button(new Rect(25, 250, 200, 200), this.hook1))
					{
						print("Hook");
						GLvars.currWeapon = "hook";
						this.showBox = false;
					}
				}
			}
			// The unequipped slot is drawn every time, whatever the upgrade indices are.
			if (GUI.Button(new Rect(250, 250, 200, 200), this.unequipped))
			{
				print("Unequipped");
				GLvars.currWeapon = "unequipped";
				this.showBox = false;
			}
			// The close button sits in the group's top-right corner, at x = 475 - 25 = 450.
			if (GUI.Button(new Rect(this.winPromptW - this.buttonW, 0, this.buttonW, this.buttonH), "X"))
			{
				print("BEEP BOOP");
				this.showBox = false;
			}
			GUI.EndGroup();
		}
	}
}
