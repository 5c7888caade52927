using System;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays a game launched on a new device through example/, its log captured.</summary>
public abstract class GameTest
{
	protected readonly StringWriter log = new StringWriter();
	protected Game game;

	protected GameTest()
	{
		Launch();
	}

	protected void Launch(bool newDevice = true)
	{
		Console.SetOut(log);
		game = new Game(newDevice);
	}

	/// <summary>From the menu into Rumbo's run, as a player gets there, until what its spawners made has started.</summary>
	protected void StartRun()
	{
		game.Tap("onTapToPlayClick");
		game.Tap("onSelectCharacter");
		game.Step();
	}

	/// <summary>A copy of the prefab of that name that a spawner of the run holds, in the scene.</summary>
	protected GameObject Spawn(string name, float x = 0f)
	{
		GameObject prefab = game.Get<SpawnScript>().obj.Concat(game.Get<flyingRobotSpawnScript>().obj).First(o => o.name == name);
		var copy = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, 0f, 0f), Quaternion.identity);
		game.Step();
		return copy;
	}

	protected int Count(string name)
	{
		return game.Objects().Count(o => o.name == name);
	}
}
