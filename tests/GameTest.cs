// The tests' shared helper: each test starts from an empty scene at time 0 with the run's defaults,
// builds what it needs with the start's scenes (example/Scenes.cs) and plays frames as the start does.
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		Scenes.Register();
		Scenes.Add<GLvars>("GLvars");
		Host.Frame();
		Host.Reset();
		// Statics a fresh run starts with that GLvars.Start leaves as they are.
		GLvars.ask = GLvars.slow = charScript.attack = false;
		solidScript.grounds = 0;
	}

	protected static void Frames(int count = 1)
	{
		for (int frame = 0; frame < count; frame++)
			Host.Frame();
	}

	/// <summary>Frames with the start's contact check before each.</summary>
	protected static void Play(int count = 1)
	{
		for (int frame = 0; frame < count; frame++)
		{
			Scenes.Contacts();
			Host.Frame();
		}
	}

	protected static void Key(string key, int frames = 1)
	{
		Host.Press(key);
		Play(frames);
		Host.Release(key);
	}

	protected static void Click(string label)
	{
		Host.Click(label);
		Frames();
	}

	/// <summary>Loads the scene and runs its first frame.</summary>
	protected static T Load<T>(string scene) where T : Object
	{
		Application.LoadLevel(scene);
		Frames(2);
		return Find<T>();
	}

	/// <summary>The island of that level, chosen as the map chooses it, with the player landed.</summary>
	protected static charScript Island(int level, string weapon = "unequipped")
	{
		for (int island = 1; island <= 8; island++)
			typeof(GLvars).GetField("level" + island).SetValue(null, island == level);
		GLvars.currWeapon = weapon;
		charScript player = Load<charScript>("level" + level);
		Play();
		return player;
	}

	/// <summary>Scenes.Add for a script class chosen at run time.</summary>
	protected static MonoBehaviour Add(Type script, string name)
	{
		return (MonoBehaviour)typeof(Scenes).GetMethod("Add").MakeGenericMethod(script).Invoke(null, new object[] { name, 0f, 0f, "Untagged" });
	}

	protected static T Find<T>() where T : Object
	{
		return Object.FindObjectsOfType(typeof(T)).Cast<T>().FirstOrDefault();
	}

	protected static int Count(string name)
	{
		return Object.FindObjectsOfType(typeof(Transform)).Count(t => ((Transform)t).gameObject.name == name);
	}

	protected static float X(Component thing) { return thing.transform.position.x; }
	protected static float Y(Component thing) { return thing.transform.position.y; }

	protected static GameObject Player(float x = 0)
	{
		GameObject player = new GameObject("player");
		player.tag = "player";
		player.transform.position = new Vector3(x, 0, 0);
		player.AddComponent<Collider>();
		return player;
	}

	protected static void Touch(Component target, GameObject other, string message = "OnCollisionEnter")
	{
		target.gameObject.SendMessage(message, new Collision(other));
	}
}
