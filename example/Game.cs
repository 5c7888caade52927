// The start: does the engine's part for the game's scripts. It launches the game, builds each scene
// the game loads (Scenes), runs the player loop (stubs/UnityEngine) and plays a player's commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;

public class Game
{
	public const float FrameTime = 1f / 60f;

	static Dictionary<FieldInfo, object> firstValues;

	/// <summary>
	/// Launches the game as a new process, in which every static of the game and of the stand-ins
	/// has the value it had when this program began, a collection empty; on a new device, also
	/// without saved preferences or purchases. Then MainMenuScene loads and starts.
	/// </summary>
	public Game(bool newDevice = true)
	{
		if (firstValues == null)
			firstValues = typeof(HUDScript).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes())
				.Where(t => !t.ContainsGenericParameters)
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
		foreach (KeyValuePair<FieldInfo, object> first in firstValues)
			if (newDevice || (first.Key.DeclaringType != typeof(PlayerPrefs) && first.Key.DeclaringType != typeof(BillingStandIn)))
				first.Key.SetValue(null, first.Value is IEnumerable && !(first.Value is string) ? Activator.CreateInstance(first.Value.GetType()) : first.Value);
		PlayerLoop.levels = Scenes.Levels;
		PlayerLoop.sceneBuilder = Scenes.Build;
		UnityEngine.Random.seed = 1;
		Application.LoadLevel(0);
		Step();
	}

	/// <summary>Runs one frame, and one more when a level loaded in it, so that the new scene has started.</summary>
	public void Step(float seconds = FrameTime)
	{
		if (PlayerLoop.Frame(seconds))
			PlayerLoop.Frame(FrameTime);
	}

	public void Wait(float seconds)
	{
		for (int frames = (int)Math.Round(seconds / FrameTime); frames > 0; frames--)
			Step();
	}

	/// <summary>An NGUI button: calls the public method of that name on the newest script that has it.</summary>
	public void Tap(string handler)
	{
		MonoBehaviour target = Scripts<MonoBehaviour>().FirstOrDefault(b => b.GetType().GetMethod(handler) != null);
		if (target == null)
			Console.WriteLine("Nothing to tap: no script has " + handler);
		else
			PlayerLoop.Call(target, handler, null);
		Step();
	}

	/// <summary>Presses the key for one frame, then runs a frame as long as a physics step, in which FixedUpdate acts on it.</summary>
	public void Key(KeyCode key)
	{
		PlayerLoop.PressKey(key);
		Step();
		Step(PlayerLoop.fixedStep);
	}

	/// <summary>The first active object of that name touches the other, the player where none is named.</summary>
	public void Touch(string name, string other = null)
	{
		GameObject a = Objects().FirstOrDefault(o => o.name == name);
		GameObject b = Objects().FirstOrDefault(o => other == null ? o.tag == "Player" : o.name == other);
		if (a == null || b == null)
			Console.WriteLine("Nothing to touch: no active " + (a == null ? name : other ?? "player"));
		else
			PlayerLoop.Touch(a, b);
		Step();
	}

	/// <summary>A click at a screen point, from the top left, for the buttons that OnGUI draws.</summary>
	public void Click(float x, float y)
	{
		PlayerLoop.Click(new Vector2(x, y));
		Step();
	}

	/// <summary>The scripts of active objects, newest first: the open scene's before those kept from earlier ones.</summary>
	public IEnumerable<T> Scripts<T>() where T : Component
	{
		return Objects().AsEnumerable().Reverse().SelectMany(o => o.GetComponents<T>());
	}

	public T Get<T>() where T : Component
	{
		return Scripts<T>().FirstOrDefault();
	}

	public List<GameObject> Objects()
	{
		return PlayerLoop.sceneObjects.Where(o => o.activeInHierarchy).ToList();
	}

	/// <summary>The open level, its label texts, what OnGUI drew, and the lives that the HUD shows.</summary>
	public string Labels()
	{
		var parts = new List<string> { "[" + Application.loadedLevelName + "]" };
		parts.AddRange(Scripts<UILabel>().Reverse().Where(l => l.text != "").Select(l => l.name + ": " + l.text));
		parts.AddRange(PlayerLoop.guiTextsDrawn);
		HUDScript hud = Get<HUDScript>();
		if (hud != null)
			parts.Add("lives: " + hud.livesR.Count(icon => icon.GetComponent<Image>().color.a == 1f));
		return string.Join(" | ", parts);
	}

	/// <summary>Plays the commands, one a line, printing the labels after each.</summary>
	public void Play(TextReader input, TextWriter output)
	{
		output.WriteLine(Labels());
		for (string line; (line = input.ReadLine()) != null;)
		{
			string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#"))
				continue;
			output.WriteLine("> " + string.Join(" ", words));
			if (words[0] == "tap" && words.Length == 2)
				Tap(words[1]);
			else if (words[0] == "key" && words.Length == 2 && Enum.TryParse(words[1], out KeyCode key))
				Key(key);
			else if (words[0] == "touch" && words.Length is 2 or 3)
				Touch(words[1], words.Length == 3 ? words[2] : null);
			else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				Wait(seconds);
			else
			{
				output.WriteLine("Commands: tap HANDLER, key KEYCODE, touch NAME [OTHER], wait SECONDS");
				continue;
			}
			output.WriteLine(Labels());
		}
	}
}
