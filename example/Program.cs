// The start: does the host's part and no more. Loads the first scene, "Garage", then hands
// standard input to the stand-in engine's command reader (see README.md for the commands). What
// the game prints itself goes, with the log, to standard error.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		TextWriter screen = Console.Out;
		Console.SetOut(Console.Error);
		Headless.childScene = () => Global.currentScene();
		Headless.Start("Garage");
		Headless.Run(Console.In, screen);
	}
}
