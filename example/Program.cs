using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: does the host's part of the engine. Builds the game's scenes, opens the game named by
/// PlayerPrefs "CurrentGameID" (a new one when there is none), runs the given seconds of frames,
/// prints what the player sees and saves.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 15f;
		if (args.Length > 1)
			EngineHost.persistentDataPath = args[1];

		GameScenes.Start();
		Console.WriteLine("Game " + PlayerPrefs.GetString("CurrentGameID") + " in " + Application.loadedLevelName);
		EngineHost.Run(seconds);
		GameMemory.SyncStorage();
		GameScenes.Print(Console.Out);
		return 0;
	}
}
