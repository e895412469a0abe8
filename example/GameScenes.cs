using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The scenes' objects as the game's scripts look them up by name and tag. Scenes and prefab assets
/// are not part of the project, so the host builds the few objects that the scripts need.
/// </summary>
public static class GameScenes
{
	/// <summary>Resets the engine and the game's static caches and registers the scenes.</summary>
	public static void Reset()
	{
		EngineHost.Reset();
		GameMemory.stringVariables.Clear();
		GameMemory.intVariables.Clear();
		GameMemory.floatVariables.Clear();
		EngineHost.RegisterScene("MainWorld", 3, MainWorld);
	}

	/// <summary>Opens the game named by CurrentGameID, or a new one, in its scene.</summary>
	public static void Start()
	{
		Reset();
		if (PlayerPrefs.GetString("CurrentGameID") == string.Empty)
			PlayerPrefs.SetString("CurrentGameID", TimeFunctions.GetUnixTimestamp().ToString());
		EngineHost.LoadLevel("MainWorld");
	}

	static void MainWorld()
	{
		GameObject manager = new GameObject("_Manager");
		manager.AddComponent<CurrentGame>();
		manager.AddComponent<GameMemory>();
	}

	/// <summary>Prints the texts of the active GUIText objects.</summary>
	public static void Print(TextWriter output)
	{
		foreach (GameObject go in EngineHost.Objects)
		{
			GUIText text = go.GetComponent<GUIText>();
			if (text != null && go.activeInHierarchy && text.text != string.Empty)
				output.WriteLine(go.name + ": " + text.text);
		}
	}
}
