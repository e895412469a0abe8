/*
 * Adds the settings objects and windows, checking the scene first so it can run where BuildWorld
 * already made the camera, top bar or water. BuildSettings fills in whatever the scene lacks.
 * AddSettingsWindows builds the Config, language, contact and updates windows and stores each root
 * on the MainMenuManager. SettingsButton, SettingsCheckboxes and SettingsSlider build the named
 * controls the settings scripts read, and SettingsFlagTextures sets one texture per entry of
 * SettingsLanguages by reflection.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Water;

public static partial class GameScenes
{
	/// <summary>
	/// Thirteen languages. Each name is also the prefix of a "&lt;name&gt;Flag" field and the file
	/// name under "Images/Flags", so a new entry needs both.
	/// </summary>
	static readonly string[] SettingsLanguages = { "English", "French", "German", "Italian", "Japanese", "Polish", "Portuguese",
		"Russian", "Spanish", "Dutch", "Turkish", "Korean", "Romanian" };

	/// <summary>
	/// The settings applied on start, the edition, the config button and the camera's image effects;
	/// the language flag and the buy button on the title screen; the water and terrain in the world.
	/// </summary>
	static partial void BuildSettings(MainMenuManager manager)
	{
		Make("_SettingsManager").AddComponent<SettingsManager>();
		Make("_AppSettings").AddComponent<AppSettings>();

		Camera camera = Camera.main;
		// If no camera is tagged MainCamera, one is made with that tag so the checks below have a
		// camera to work on.
		if (camera == null)
			camera = Make("Main Camera", null, "MainCamera").AddComponent<Camera>();
		// Antialiasing marks that all three effects were already added, so a second run adds none.
		// A camera without OrbitCamera gets none at all.
		if (camera.GetComponent<OrbitCamera>() != null && camera.GetComponent<Antialiasing>() == null)
		{
			camera.gameObject.AddComponent<Antialiasing>();
			camera.gameObject.AddComponent<SunShafts>();
			camera.gameObject.AddComponent<BloomOptimized>();
		}

		GameObject configButton = GameObject.Find("Button_Config_Window");
		// Reuses the world's config button when it is found. GameObject.Find skips inactive
		// objects, so an inactive button counts as missing and a second one is made.
		if (configButton == null)
		{
			GameObject topBar = GameObject.Find("TopBarPanel");
			if (topBar == null)
			{
				topBar = Make("TopBarPanel");
				// A new top bar is placed at the HiddenY of the TopPanelEffect just added to it.
				topBar.transform.position = new Vector3(0f, topBar.AddComponent<TopPanelEffect>().HiddenY, 0f);
			}
			configButton = Button("Button_Config_Window", topBar.transform).gameObject;
			configButton.AddComponent<ButtonActionToggleWindowPanel>();
		}
		// The back icon is made beside the button, under the button's parent, when no active one
		// is found.
		if (GameObject.Find("ConfigBackIcon") == null)
			Make("ConfigBackIcon", configButton.transform.parent).AddComponent<GUITexture>();
		// Added only when missing, so a button made by the world ends up with a single click
		// relay.
		if (configButton.GetComponent<ButtonActionClick>() == null)
			configButton.AddComponent<ButtonActionClick>();

		// Loaded level index 1 gets the flag and buy buttons; every other level gets the water and
		// terrain checks.
		if (Application.loadedLevel == 1)
		{
			GameObject flag = Button("MainLanguageFlag", null).gameObject;
			SettingsFlagTextures(flag.AddComponent<LanguageSelector>());
			flag.AddComponent<LanguagePanelAction>();
			flag.AddComponent<ButtonActionClick>();
			SettingsButton<PurchaseButton>("Button_Buy", null);
		}
		else
		{
			GameObject water = GameObject.FindWithTag("Water");
			if (water == null)
				water = Make("Water", null, "Water");
			// Each part of the water is checked on its own, so an existing tagged water object
			// keeps what it has and gets only what it lacks.
			if (water.GetComponent<Water>() == null)
				water.AddComponent<Water>();
			// The collider is tied to the InworldItem check, so both are added together and only
			// once.
			if (water.GetComponent<InworldItem>() == null)
			{
				water.AddComponent<Collider>();
				water.AddComponent<InworldItem>().ItemName = "Water";
			}
			// Terrain.activeTerrains lists only active terrains, so an empty list leads to a new
			// plain terrain.
			if (Terrain.activeTerrains.Length == 0)
				Make("Terrain").AddComponent<Terrain>();
		}
	}

	/// <summary>The Config window with its tabs, the language list, the contact window and the updates window.</summary>
	static partial void AddSettingsWindows(MainMenuManager manager)
	{
		GameObject config = Prefab("Prefabs/UI/ConfigWindow", "ConfigPanel");
		SettingsPanelPrefab panel = config.AddComponent<SettingsPanelPrefab>();
		panel.ActiveTabButtonImage = Resources.Load("Images/GUI/TabActive") as Texture2D;
		panel.InactiveTabButtonImage = Resources.Load("Images/GUI/TabInactive") as Texture2D;
		string[] tabs = { "Graphics", "Controls", "Sounds" };
		panel.TabObjects = new GameObject[tabs.Length];
		panel.TabContents = new GameObject[tabs.Length];
		for (int i = 0; i < tabs.Length; i++)
		{
			// Only tab 0 starts selected: its button gets the active texture and its content stays
			// visible, while tabs 1 and 2 start inactive.
			panel.TabObjects[i] = SettingsButton<SettingsTabActionButton>("Tab " + i, config.transform);
			panel.TabObjects[i].GetComponent<GUITexture>().texture = i == 0 ? panel.ActiveTabButtonImage : panel.InactiveTabButtonImage;
			panel.TabContents[i] = Make(tabs[i] + "Tab", config.transform);
			panel.TabContents[i].SetActive(i == 0);
		}
		// TabContents 0, 1 and 2 are Graphics, Controls and Sounds, in the order of the tabs
		// array.
		Transform graphics = panel.TabContents[0].transform;
		GameObject quality = Make("GraphicsQuality", graphics);
		// Checkbox order follows the arguments, so Checkboxes[0] is "Low" here.
		quality.AddComponent<GraphicsQuality>().Checkboxes = SettingsCheckboxes(quality.transform, "Low", "Medium", "High");
		GameObject fog = Make("FogSetting", graphics);
		fog.AddComponent<FogSetting>().Checkboxes = SettingsCheckboxes(fog.transform, "Off", "On");
		GameObject water = Make("WaterSetting", graphics);
		water.AddComponent<WaterSetting>().Checkboxes = SettingsCheckboxes(water.transform, "Low", "High");
		GameObject particles = Make("ParticleSetting", graphics);
		particles.AddComponent<ParticleSetting>().Checkboxes = SettingsCheckboxes(particles.transform, "Off", "On");
		GameObject grass = Make("GrassDensity", graphics);
		grass.AddComponent<GrassDensity>().Checkboxes = SettingsCheckboxes(grass.transform, "None", "Low", "Medium", "High");
		SettingsSlider("DrawDistance", graphics);
		Transform controls = panel.TabContents[1].transform;
		GameObject autoAttack = Make("AutoAttackSetting", controls);
		autoAttack.AddComponent<AutoAttackSetting>().Checkboxes = SettingsCheckboxes(autoAttack.transform, "Off", "On");
		SettingsSlider("CameraSensitivity", controls);
		foreach (string volume in new[] { "AmbienceVolume", "SecondaryAmbienceVolume", "SFXVolume" })
			SettingsSlider(volume, panel.TabContents[2].transform);
		SettingsButton<ButtonActionToggleWindowPanel>("Button_Contact_Window", config.transform).GetComponent<ButtonActionToggleWindowPanel>().window = "Contact";
		SettingsButton<ButtonActionToggleWindowPanel>("Button_Updates_Window", config.transform).GetComponent<ButtonActionToggleWindowPanel>().window = "Updates";
		manager.ConfigWindowPrefab = config;

		GameObject language = Prefab("Prefabs/UI/LanguagePanel", "LanguagePanel");
		LanguagePanel languagePanel = language.AddComponent<LanguagePanel>();
		SettingsFlagTextures(languagePanel);
		// One flag fewer than the 13 languages: 12 buttons, named "Flag 0" to "Flag 11".
		languagePanel.flags = new GameObject[SettingsLanguages.Length - 1];
		for (int i = 0; i < languagePanel.flags.Length; i++)
			languagePanel.flags[i] = SettingsButton<ChooseLanguage>("Flag " + i, language.transform);
		manager.LanguagePanelPrefab = language;

		// The contact and updates windows are loaded without a tag.
		GameObject contact = Prefab("Prefabs/UI/ContactWindow");
		contact.AddComponent<ContactPanelPrefab>();
		Text("Text", SettingsButton<RateButton>("Button_Rate", contact.transform).transform);
		Text("Text", SettingsButton<WebsiteButton>("Button_Website", contact.transform).transform);
		Text("Text", SettingsButton<EmailButton>("Button_Email", contact.transform).transform);
		manager.ContactPrefab = contact;

		GameObject updates = Prefab("Prefabs/UI/UpdatesScreen");
		updates.AddComponent<UpdatesPanel>().RateButton = SettingsButton<RateButton>("RateButton", updates.transform);
		SettingsButton<ChangesButton>("ChangesButton", updates.transform);
		SettingsButton<CloseUpdatesButton>("CloseUpdatesButton", updates.transform);
		manager.UpdatesScreenPrefab = updates;
	}

	/// <summary>A button whose click reaches the ButtonAction of its handler T.</summary>
	static GameObject SettingsButton<T>(string name, Transform parent) where T : MonoBehaviour
	{
		// The handler is added before ButtonActionClick, so it already exists when the click relay
		// is added.
		GameObject button = Button(name, parent).gameObject;
		button.AddComponent<T>();
		button.AddComponent<ButtonActionClick>();
		return button;
	}

	/// <summary>The tick boxes of a setting group, one for each value, each with its "Tick" image.</summary>
	static GameObject[] SettingsCheckboxes(Transform group, params string[] values)
	{
		// An empty values list gives an empty array and no boxes.
		GameObject[] boxes = new GameObject[values.Length];
		for (int i = 0; i < values.Length; i++)
		{
			GUITexture box = Button("Checkbox " + values[i], group);
			// Each box stores its own value, so "Checkbox High" holds "High".
			box.gameObject.AddComponent<SettingCheckbox>().thisSetting = values[i];
			Make("Tick", box.transform).AddComponent<GUITexture>();
			boxes[i] = box.gameObject;
		}
		return boxes;
	}

	/// <summary>A slider knob named "Knob_setting", at the left end of its track.</summary>
	static void SettingsSlider(string setting, Transform parent)
	{
		GUITexture knob = Button("Knob_" + setting, parent);
		// The knob starts at x 0.34, equal to MinDragX, and can be dragged to 0.71, which makes a
		// track 0.37 wide.
		knob.transform.position = new Vector3(0.34f, 0.5f, 0f);
		SliderKnobDraw slider = knob.gameObject.AddComponent<SliderKnobDraw>();
		slider.MinDragX = 0.34f;
		slider.MaxDragX = 0.71f;
	}

	/// <summary>Sets the "<Language>Flag" textures of a flag list or selector.</summary>
	static void SettingsFlagTextures(MonoBehaviour flags)
	{
		// The component needs a public field "<Language>Flag" for each language, because GetField
		// returns null for a missing field and SetValue would then throw. A missing image sets
		// that field to null.
		foreach (string language in SettingsLanguages)
			flags.GetType().GetField(language + "Flag").SetValue(flags, Resources.Load("Images/Flags/" + language) as Texture2D);
	}
}
