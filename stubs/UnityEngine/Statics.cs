// Stand-in for the Unity engine (UnityEngine), not Unity's code: the static services that the game's
// scripts use. PlayerPrefs lives in memory for the run of the program.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	/// <summary>Ints and strings under string keys; a key read as the other kind gives the default.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object value) && value is int number ? number : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object value) && value is string text ? text : defaultValue; }
	}

	public static class Application
	{
		public static int targetFrameRate = -1;

		public static string loadedLevelName { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			PlayerLoop.levelToLoad = name;
		}

		public static void LoadLevel(int index)
		{
			LoadLevel(PlayerLoop.levels[index]);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random(0);
		static int seedValue;

		public static int seed
		{
			get { return seedValue; }
			set { seedValue = value; generator = new System.Random(value); }
		}

		/// <summary>From min to max, max excluded; min when max is not above it.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}

		/// <summary>From min to max, both included.</summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * (float)(generator.Next(int.MaxValue) / (double)(int.MaxValue - 1));
		}
	}

	public enum KeyCode
	{
		None = 0,
		Space = 32,
		A = 97
	}

	public static class Input
	{
		/// <summary>True in the frame in which the host presses the key.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return key != KeyCode.None && key == PlayerLoop.keyDown;
		}
	}

	public static class Time
	{
		/// <summary>The frame's length; the physics step's inside FixedUpdate.</summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	/// <summary>Draws nothing: the texts drawn in the last pass are kept for the host to read.</summary>
	public static class GUI
	{
		public static void Label(Rect position, string text)
		{
			PlayerLoop.guiTexts.Add(text);
		}

		/// <summary>True in the pass in which the host clicks inside its rect.</summary>
		public static bool Button(Rect position, string text)
		{
			PlayerLoop.guiTexts.Add("[" + text + "]");
			Vector2? click = PlayerLoop.click;
			return click.HasValue && click.Value.x >= position.x && click.Value.x < position.x + position.width
				&& click.Value.y >= position.y && click.Value.y < position.y + position.height;
		}
	}
}
