// The host's table of scenes: each scene name the scripts load, built with the scripts whose job it
// is. No art and no level layout: each other reference a script's fields need is a blank placeholder
// named after its field.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes
{
	/// <summary>The gold each island asks for, as instructionScript sets GLvars.totalGold.</summary>
	static readonly int[] islandGold = { 20, 60, 50, 50, 70, 60, 90, 50 };
	static readonly Dictionary<GameObject, float> widths = new Dictionary<GameObject, float>();
	static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

	public static void Register()
	{
		Host.Scenes["title"] = () => { Add<GLvars>("GLvars"); Add<introScript>("title"); Add<cameraDiagScript>("camera"); };
		Host.Scenes["letter"] = () => Add<letterScript>("letter");
		Host.Scenes["charSelection"] = () => Add<charSelector>("charSelection");
		Host.Scenes["locker"] = () => Add<lockerScript>("locker");
		Host.Scenes["map"] = () => { Add<map>("map"); Add<cameraMapScript>("camera"); };
		Action[] briefings = { () => Add<isl1Script>("briefing"), () => Add<isl2Script>("briefing"), () => Add<isl3Script>("briefing"),
			() => Add<isl4Script>("briefing"), () => Add<isl5Script>("briefing"), () => Add<isl6Script>("briefing"),
			() => Add<isl7Script>("briefing"), () => Add<isl8Script>("briefing") };
		for (int level = 1; level <= 8; level++)
		{
			int island = level;
			Host.Scenes["introLevel" + island] = briefings[island - 1];
			Host.Scenes["level" + island] = () => Island(island);
		}
		Host.Scenes["endConvo"] = () => Add<endConvoScript>("endConvo");
		Host.Scenes["win"] = () => Add<winScript>("win");
		Host.Scenes["credits"] = () => Add<creditScript>("credits");
	}

	/// <summary>
	/// The player with gun, sword and hook, the bullet prefab, inventory, tutorial, stats panel, camera,
	/// ground, the island's coins and, after them, its end marker; level 1 also holds the training box.
	/// </summary>
	static void Island(int island)
	{
		widths.Clear();
		charScript player = Solid<charScript>("player", 0, 1, "player");
		player.gun = Child(player, "gun", 0.3f);
		player.sword = Child(player, "sword", 0);
		player.sword.AddComponent<Collider>();
		Fill(player.sword.AddComponent<swordScript>());
		player.hook = Child(player, "hook", 0.3f);
		player.hook.AddComponent<Collider>();
		player.hook.AddComponent<hookScript>();
		player.bullet = Host.Prefab(Solid<bulletScript>("bullet", 0, 0).gameObject);
		Fill(player);
		Add<inventoryScript>("inventory");
		Add<instructionScript>("instructions");
		Add<charProgression>("stats");
		Add<cameraScript>("camera").player = player.gameObject;
		int coins = islandGold[island - 1] / 10;
		for (int coin = 1; coin <= coins; coin++)
			Solid<treasureScript>("coin", coin * 2, 1);
		float end = coins * 2 + 2;
		if (island == 8)
			Add<IsEndFinal>("end", end);
		else
			Add<IsEnd>("end", end);
		if (island == 1)
			Solid<testMonsterScript>("box", end + 8, 1, "monster");
		widths[Solid<solidScript>("ground", end / 2, 0).gameObject] = end + 10;
	}

	/// <summary>An object with a sprite and the script, whose empty fields get blank placeholders.</summary>
	public static T Add<T>(string name, float x = 0, float y = 0, string tag = "Untagged") where T : MonoBehaviour, new()
	{
		GameObject thing = new GameObject(name);
		thing.tag = tag;
		thing.transform.position = new Vector3(x, y, 0);
		thing.AddComponent<SpriteRenderer>();
		return Fill(thing.AddComponent<T>());
	}

	/// <summary>The same with a box collider, one unit wide.</summary>
	public static T Solid<T>(string name, float x, float y, string tag = "Untagged") where T : MonoBehaviour, new()
	{
		T script = Add<T>(name, x, y, tag);
		script.gameObject.AddComponent<Collider>();
		return script;
	}

	static GameObject Child(charScript player, string name, float y)
	{
		GameObject child = new GameObject(name);
		child.AddComponent<SpriteRenderer>();
		child.transform.parent = player.transform;
		child.transform.localPosition = new Vector3(0.7f, y, 0);
		return child;
	}

	/// <summary>Blank placeholders, named after their fields, in the script's empty public fields.</summary>
	public static T Fill<T>(T script) where T : MonoBehaviour
	{
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (field.GetValue(script) == null)
				field.SetValue(script, Placeholder(field.FieldType, field.Name));
		return script;
	}

	/// <summary>Hidden objects and texts, sprite arrays long enough for every index the scripts use.</summary>
	static object Placeholder(Type type, string name)
	{
		if (type == typeof(GameObject))
		{
			GameObject thing = new GameObject(name);
			thing.AddComponent<SpriteRenderer>().enabled = false;
			return thing;
		}
		if (type == typeof(GUIText))
		{
			GUIText text = new GameObject(name).AddComponent<GUIText>();
			text.enabled = false;
			return text;
		}
		if (type == typeof(Sprite[]))
			return Enumerable.Range(0, 20).Select(i => new Sprite { name = name + i }).ToArray();
		if (type == typeof(Sprite) || type == typeof(Texture) || type == typeof(AudioClip) || type == typeof(GUISkin))
		{
			Object asset = (Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}
		return null;
	}

	/// <summary>
	/// A plain contact check, run before each frame: boxes one unit wide and high (the ground as wide as
	/// the island) send OnCollisionEnter to both sides when they meet and OnCollisionExit when they part.
	/// </summary>
	public static void Contacts()
	{
		Collider[] boxes = Object.FindObjectsOfType(typeof(Collider)).Cast<Collider>().Where(c => c.enabled).ToArray();
		touching.RemoveWhere(pair => !boxes.Contains(pair.Item1) || !boxes.Contains(pair.Item2));
		for (int i = 0; i < boxes.Length; i++)
			for (int j = i + 1; j < boxes.Length; j++)
			{
				Collider a = boxes[i], b = boxes[j];
				bool meet = Math.Abs(a.transform.position.x - b.transform.position.x) < (Width(a) + Width(b)) / 2
					&& Math.Abs(a.transform.position.y - b.transform.position.y) < 1;
				string message = meet && touching.Add((a, b)) ? "OnCollisionEnter" : !meet && touching.Remove((a, b)) ? "OnCollisionExit" : null;
				if (message == null)
					continue;
				a.gameObject.SendMessage(message, new Collision(b.gameObject));
				b.gameObject.SendMessage(message, new Collision(a.gameObject));
			}
	}

	static float Width(Collider box)
	{
		return widths.TryGetValue(box.gameObject, out float width) ? width : 1;
	}
}
