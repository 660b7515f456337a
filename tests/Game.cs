// Test helper: starts the game as the example does, on its own save folder, and drives it
// through the command reader as a player would.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Game : IDisposable
{
	public readonly string save = Path.Combine(Path.GetTempPath(), "racing-test-" + Guid.NewGuid().ToString("N"));

	/// <summary>A new game on an empty save folder, or on the folder of an earlier one.</summary>
	public Game(string folder = null)
	{
		if (folder != null) save = folder;
		Directory.CreateDirectory(save);
		Environment.SetEnvironmentVariable("RACING_SAVE_DIR", save);
		Headless.Reset();
		Global.scenes.Clear();
		Global.isAnimation = false;
		Headless.childScene = () => Global.currentScene().ToString();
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
	}
}
