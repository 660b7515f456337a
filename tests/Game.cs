// Test helper: starts the game as the example does, on its own save folder, and drives it
// through the command reader as a player would.
using System;
using System.IO;
using System.Reflection;
using Racing;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Game : IDisposable
{
	public readonly string save = Path.Combine(Path.GetTempPath(), "racing-test-" + Guid.NewGuid().ToString("N"));
	public readonly StringWriter log = new StringWriter();
	private readonly TextWriter error = Console.Error;

	/// <summary>A new game on an empty save folder, or on the folder of an earlier one, whose
	/// saved values can be given in the form of the save file: "key TAB type TAB value" lines.</summary>
	public Game(string folder = null, string prefs = null)
	{
		if (folder != null) save = folder;
		Directory.CreateDirectory(save);
		if (prefs != null) File.AppendAllText(Path.Combine(save, "prefs"), prefs);
		Console.SetError(log);
		Environment.SetEnvironmentVariable("RACING_SAVE_DIR", save);
		Headless.Reset();
		// Statics that the game's start-up leaves as they were when there is no car yet.
		BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Static;
		typeof(MyCarsManager).GetField("myCar", hidden).SetValue(null, null);
		typeof(MyCarsManager).GetField("myCarIndex", hidden).SetValue(null, 0);
		Global.scenes.Clear();
		Global.isAnimation = false;
		Headless.childScene = () => Global.currentScene();
		Headless.Start("Garage");
	}

	/// <summary>Carries out the commands a line each; returns what they printed.</summary>
	public string Run(string commands)
	{
		StringWriter screen = new StringWriter();
		foreach (string line in commands.Split('\n'))
			Headless.Execute(line, screen);
		return screen.ToString();
	}

	/// <summary>Ends the game as quitting does, keeping what it saved.</summary>
	public void Dispose()
	{
		PlayerPrefs.Save();
		Headless.Reset();
		Console.SetError(error);
	}
}

/// <summary>What a player does, in commands.</summary>
public static class Play
{
	/// <summary>From a new game: closes the welcome, buys the first level-1 car and goes to the garage.</summary>
	public const string BuyFirstCar = "wait 1\nclick button3\nclick buyButtons\nclick button2\nwait 1";

	/// <summary>From a new game: buys the first car and starts a race of the race menu's mode button.</summary>
	public static string Race(string mode)
	{
		return BuyFirstCar + "\nclick NextButton\nwait 1\nclick " + mode + "\nwait 0.2\nclick raceButton\nwait 1";
	}

	/// <summary>Starts a race in the race scene: tap, then a launch in the green window.</summary>
	public const string Launch = "tap 100 100\nwait 0.5\npress throttle\nrelease throttle\nwait 2\npress throttle";

	/// <summary>The player's car in the race.</summary>
	public static DaySceneVechile Car()
	{
		return UnityEngine.GameObject.Find("playerCar").GetComponent<DaySceneVechile>();
	}

	/// <summary>Drives to the line, shifting up as the shift lights turn green, or never.</summary>
	public static void Drive(Game game, bool shift)
	{
		DaySceneVechile car = Car();
		for (int i = 0; i < 5000 && !car.reachFirstLine && !car.sendReachEndLine; i++)
		{
			if (shift && car.gear > 0 && car.gear < car.gears.Length && car.rpm >= car.optimalShiftRPMlower[car.gear - 1])
				game.Run("drag shift 0 70\nrelease shift");
			else
				game.Run("wait 0.02");
		}
	}
}
