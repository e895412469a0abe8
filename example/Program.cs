using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: does the host's part of the engine. Builds the game's scenes, loads the first one,
/// Splash, runs the given seconds of frames and prints what the player sees.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 15f;
		if (args.Length > 1)
			EngineHost.persistentDataPath = args[1];

		GameScenes.Start();
		EngineHost.Run(seconds);
		Console.WriteLine("Scene " + Application.loadedLevelName);
		GameScenes.Print(Console.Out);
		return 0;
	}
}
