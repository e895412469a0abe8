using UnityEngine;

/// <summary>Base of the settings tests: the settings window's buttons, tick boxes and slider knobs, as the player uses them.</summary>
public abstract class SettingsTest : GameTest
{
	protected const string Id = "5";

	protected static MainMenuManager Manager { get { return GameObject.Find("_Manager").GetComponent<MainMenuManager>(); } }

	/// <summary>A new game 5 with the given items in its bag, in MainWorld, one frame in.</summary>
	protected static void Play(params Inventory_Item[] bag)
	{
		NewGame(0, Id, "female", bag);
		EngineHost.LoadLevel("MainWorld");
		EngineHost.Step();
	}

	/// <summary>The title screen, one frame in.</summary>
	protected static void Title()
	{
		EngineHost.LoadLevel("Titlescreen");
		EngineHost.Step();
	}

	/// <summary>A click on the config button (Back while a window is open) once its sliding bar has come to rest.</summary>
	protected static void Config()
	{
		EngineHost.Run(0.5f);
		Click("Button_Config_Window");
	}

	protected static void Click(string button)
	{
		EngineHost.Click(GameObject.Find(button).GetComponent<GUITexture>());
	}

	/// <summary>The value of the ticked box of a setting group, or "" when none is.</summary>
	protected static string Ticked(string group)
	{
		string ticked = string.Empty;
		foreach (Transform box in GameObject.Find(group).transform)
		{
			if (box.FindChild("Tick").GetComponent<GUITexture>().enabled)
				ticked += box.GetComponent<SettingCheckbox>().thisSetting;
		}
		return ticked;
	}

	/// <summary>Presses on a slider knob, moves the mouse by pixels and lets go.</summary>
	protected static void Drag(string knob, float pixels)
	{
		Rect r = GameObject.Find(knob).GetComponent<GUITexture>().GetScreenRect();
		Vector3 at = new Vector3(r.x + r.width / 2f, r.y + r.height / 2f, 0f);
		EngineHost.SetMousePosition(at);
		EngineHost.PressMouse();
		EngineHost.Step();
		EngineHost.SetMousePosition(at + new Vector3(pixels, 0f, 0f));
		EngineHost.Step();
		EngineHost.ReleaseMouse();
		EngineHost.Step();
	}

	protected static float Stored(string key)
	{
		return GameMemory.GetFloat(string.Empty, key);
	}
}
