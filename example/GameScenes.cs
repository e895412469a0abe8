using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The scenes' objects as the game's scripts look them up by name and tag. Scenes and prefab assets
/// are not part of the project, so the host builds the few objects that the scripts need: each part
/// of the game adds its own in the partial files beside this one.
/// </summary>
public static partial class GameScenes
{
	static int buttonCount;

	/// <summary>Resets the engine and the game's static caches and registers the scenes.</summary>
	public static void Reset()
	{
		EngineHost.Reset();
		GameMemory.stringVariables.Clear();
		GameMemory.intVariables.Clear();
		GameMemory.floatVariables.Clear();
		buttonCount = 0;
		EngineHost.RegisterScene("Splash", 0, Splash);
		EngineHost.RegisterScene("Titlescreen", 1, Titlescreen);
		EngineHost.RegisterScene("LoadingScreen", 2, LoadingScreen);
		EngineHost.RegisterScene("MainWorld", 3, MainWorld);
	}

	/// <summary>Loads the game's first scene, Splash.</summary>
	public static void Start()
	{
		Reset();
		EngineHost.LoadLevel("Splash");
	}

	static void Titlescreen()
	{
		MainMenuManager manager = Manager();
		BuildTitle(manager);
		BuildSettings(manager);
	}

	static void LoadingScreen()
	{
		BuildLoading();
	}

	static void MainWorld()
	{
		MainMenuManager manager = Manager();
		BuildWorld(manager);
		BuildSettings(manager);
		BuildMobs(manager);
		BuildSurvival(manager);
	}

	/// <summary>"_Manager", which every scene has: the game id, the save, and the window manager with its window prefabs.</summary>
	static MainMenuManager Manager()
	{
		GameObject go = Make("_Manager");
		go.AddComponent<CurrentGame>();
		go.AddComponent<GameMemory>();
		MainMenuManager manager = go.AddComponent<MainMenuManager>();
		AddMenuWindows(manager);
		AddSettingsWindows(manager);
		AddBagWindows(manager);
		AddCraftWindows(manager);
		AddWorldWindows(manager);
		return manager;
	}

	static partial void BuildTitle(MainMenuManager manager);
	static partial void BuildLoading();
	static partial void BuildSettings(MainMenuManager manager);
	static partial void BuildWorld(MainMenuManager manager);
	static partial void BuildMobs(MainMenuManager manager);
	static partial void BuildSurvival(MainMenuManager manager);
	static partial void AddMenuWindows(MainMenuManager manager);
	static partial void AddSettingsWindows(MainMenuManager manager);
	static partial void AddBagWindows(MainMenuManager manager);
	static partial void AddCraftWindows(MainMenuManager manager);
	static partial void AddWorldWindows(MainMenuManager manager);

	/// <summary>An object named name under parent, with tag if one is given.</summary>
	public static GameObject Make(string name, Transform parent = null, string tag = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent;
		if (tag != null)
			go.tag = tag;
		return go;
	}

	/// <summary>A prefab asset (outside the scene) that Resources.Load finds under path; its scripts wake only in its copies.</summary>
	public static GameObject Prefab(string path, string tag = null)
	{
		GameObject go = Make(path.Substring(path.LastIndexOf('/') + 1), null, tag);
		EngineHost.RegisterPrefab(path, go);
		return go;
	}

	/// <summary>
	/// A clickable GUITexture. Every button gets a screen rectangle of its own, far from the others
	/// wherever its window stands, so a click at its centre reaches it alone.
	/// </summary>
	public static GUITexture Button(string name, Transform parent, string tag = null)
	{
		GameObject go = Make(name, parent, tag);
		GUITexture texture = go.AddComponent<GUITexture>();
		buttonCount++;
		texture.pixelInset = new Rect(0f, 10000f * buttonCount, 20f, 20f);
		return texture;
	}

	/// <summary>A GUIText under parent.</summary>
	public static GUIText Text(string name, Transform parent, string tag = null)
	{
		return Make(name, parent, tag).AddComponent<GUIText>();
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
