// The start: plays the game on the stand-in engine from the title scene. Each line of standard input is
// one frame's input: a key name with an optional count of frames to hold it, "click LABEL" (a button's
// label or its texture's name), or an empty line for a frame with no input. It prints what a player
// would see: each scene, the texts and buttons as they show or change, the sprites the scripts show or
// hide, and the player on an island.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

string scene = null, buttons = "", hero = "";
Dictionary<GUIText, (string, bool)> texts = new Dictionary<GUIText, (string, bool)>();
Dictionary<Renderer, bool> sprites = new Dictionary<Renderer, bool>();

Scenes.Register();
Application.LoadLevel("title");
Step();
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Trim().Split(' ', 2);
	if (words[0] == "")
		Step();
	else if (words[0] == "click")
	{
		Host.Click(words[1]);
		Step();
	}
	else
	{
		Host.Press(words[0]);
		for (int frame = words.Length > 1 ? int.Parse(words[1]) : 1; frame > 0; frame--)
			Step();
		Host.Release(words[0]);
	}
}

void Step()
{
	Scenes.Contacts();
	Host.Frame();
	string drawn = string.Join(" | ", Host.Buttons);
	if (drawn != buttons && drawn != "")
		Console.WriteLine("[" + drawn + "]");
	buttons = drawn;
	if (Application.loadedLevelName != scene)
	{
		// A new scene starts and shows in a frame of its own before the next input.
		scene = Application.loadedLevelName;
		texts.Clear();
		// The sprites as the scene is built print nothing; from its first frame on, changes print.
		sprites = Object.FindObjectsOfType(typeof(Renderer)).Cast<Renderer>().ToDictionary(sprite => sprite, sprite => sprite.enabled);
		Console.WriteLine("== " + scene + " ==");
		Step();
		return;
	}
	foreach (GUIText text in Object.FindObjectsOfType(typeof(GUIText)).Cast<GUIText>())
	{
		bool known = texts.TryGetValue(text, out (string text, bool enabled) last);
		texts[text] = (text.text, text.enabled);
		if (text.text != "" && (!known || last.text != text.text || !last.enabled && text.enabled))
			Console.WriteLine(text.gameObject.name + ": " + text.text.Replace("\n", "/"));
	}
	foreach (Renderer sprite in Object.FindObjectsOfType(typeof(Renderer)).Cast<Renderer>())
	{
		// A clone prints nothing as it first appears.
		if (sprites.TryGetValue(sprite, out bool shown) && shown != sprite.enabled)
			Console.WriteLine(sprite.gameObject.name + (sprite.enabled ? " shown" : " hidden"));
		sprites[sprite] = sprite.enabled;
	}
	charScript player = Object.FindObjectsOfType(typeof(charScript)).Cast<charScript>().FirstOrDefault();
	string seen = player == null ? "" : string.Format("player x {0:F2} y {1:F2} health {2}", player.transform.position.x, player.transform.position.y, GLvars.charHealth);
	if (seen != hero && seen != "")
		Console.WriteLine(seen);
	hero = seen;
}
