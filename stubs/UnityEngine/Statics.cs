// Stand-in for the Unity engine, not the real engine: time, input, GUI, screen, scene loading,
// resources and logging, as far as the scripts call them. Host.cs moves them on each frame.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>Advances by a fixed step of 1/64 s a frame, a power of two so that times stay exact.</summary>
	public static class Time
	{
		public static int frameCount { get; internal set; }
		public static float time { get { return frameCount / 64f; } }
	}

	public static class Input
	{
		internal static readonly HashSet<string> held = new HashSet<string>();
		internal static readonly HashSet<string> down = new HashSet<string>();
		internal static readonly HashSet<string> up = new HashSet<string>();

		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString().ToLowerInvariant()); }
		public static bool GetKeyUp(string name) { return up.Contains(name); }
	}

	/// <summary>
	/// A button is true on the frame the host clicks it, named by its label or its texture's name. A
	/// click lands on the first button drawn with that name in the frame.
	/// </summary>
	public static class GUI
	{
		public static GUISkin skin;
		public static bool enabled = true;

		public static bool Button(Rect position, string text)
		{
			Host.Buttons.Add(text);
			if (text != Host.clicked)
				return false;
			Host.clicked = null;
			return true;
		}

		public static bool Button(Rect position, Texture image)
		{
			return Button(position, image == null ? null : image.name);
		}

		public static void Box(Rect position, string text) { }
		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
		public static bool showCursor = true;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>The load happens at the end of the frame; the last call in a frame wins.</summary>
		public static void LoadLevel(string name)
		{
			Host.pendingLevel = name;
		}
	}

	public static class Resources
	{
		/// <summary>The file of that path, whatever its extension, under the Resources folder beside the build.</summary>
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length == 0)
				return null;
			return new AudioClip { name = Path.GetFileName(path) };
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
