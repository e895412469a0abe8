using UnityEngine;

public static partial class GameScenes
{
	/// <summary>The splash (scene 0): it opens the title screen after two seconds.</summary>
	public static void Splash()
	{
		Make("PlayStoreSceneLoad").AddComponent<PlayStoreSceneLoad>();
	}

	/// <summary>
	/// The title screen: the sliding main menu with its Start, Settings and Exit buttons and the
	/// texts the language selector labels, the logo, the language list and the Escape key.
	/// </summary>
	static partial void BuildTitle(MainMenuManager manager)
	{
		Make("_UI").AddComponent<Languages>();
		Make("PcControls").AddComponent<PcController>();
		Make("Logo").AddComponent<GUITexture>();

		GameObject menus = Make("MainMenus");
		menus.AddComponent<MainMenuSlider>();
		MenuClick<ButtonActionToggleWindowPanel>("StartButton", "StartText", menus.transform).window = "StartSinglePlayer";
		MenuClick<ButtonActionToggleWindowPanel>("SettingsButton", "SettingsText", menus.transform).window = "Config";
		MenuClick<ButtonActionToggleWindowPanel>("ExitButton", "ExitText", menus.transform).window = "ConfirmWindowExit";
		Text("BuyText", menus.transform);
	}

	/// <summary>
	/// The loading screen, which opens the current game's saved level. It has no window manager:
	/// SceneLoading reads the game from PlayerPrefs, and MainMenuManager would wake there as in play.
	/// </summary>
	static partial void BuildLoading()
	{
		Make("SceneLoading").AddComponent<SceneLoading>();
	}

	/// <summary>The save list, the new-game window, the exit confirmation and the in-game main menus.</summary>
	static partial void AddMenuWindows(MainMenuManager manager)
	{
		manager.configIconTexture = MenuArt("ConfigIcon");
		manager.backIconTexture = MenuArt("BackIcon");
		manager.StartSinglePlayerPrefab = SaveList();
		manager.GenderSelectPanel = NewGameWindow();

		GameObject exit = Prefab("Prefabs/UI/ConfirmWindowExit");
		ConfirmExitPrefab confirm = exit.AddComponent<ConfirmExitPrefab>();
		confirm.windowMainText = Text("WindowMainText", exit.transform);
		confirm.windowText = Text("WindowText", exit.transform);
		MenuClick<ConfirmExitButton>("OverlapConfirmButton", "OverlapConfirmText", exit.transform);
		MenuClick<ConfirmExitButton>("OverlapDeclineButton", "OverlapDeclineText", exit.transform);
		manager.ConfirmGameExitPrefab = exit;

		manager.InGameMainMenuPrefab = InGameMenu("Prefabs/UI/InGameMainMenu");
		manager.InGameMainMenuPrefab.AddComponent<InGameMainMenuPrefab>();
		manager.InGameMainMenuFreePrefab = InGameMenu("Prefabs/UI/InGameMainMenuFree");
		manager.InGameMainMenuFreePrefab.AddComponent<FreeMenuDemoHandler>();
	}

	/// <summary>The three save slots: each cell's background is the button that selects it.</summary>
	static GameObject SaveList()
	{
		GameObject list = Prefab("Prefabs/UI/StartSinglePlayer", "SinglePlayerPanel");
		StartSinglePlayerWindowPrefab window = list.AddComponent<StartSinglePlayerWindowPrefab>();
		window.BlackTransTexture = MenuArt("BlackTrans");
		window.GreyTransTexture = MenuArt("GreyTrans");
		window.MaleTexture = MenuArt("MaleIcon");
		window.FemaleTexture = MenuArt("FemaleIcon");
		window.TransparentTexture = MenuArt("Transparent");
		window.PlayButtons = new GameObject[3];
		window.CellNormalStatesObjects = new GameObject[3];
		window.CellSureStatesObjects = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			Transform cell = MenuClick<SinglePlayerSelectCell>("CellBg " + i, null, list.transform).transform;
			Text("GameName " + i, cell);
			Text("GameDate " + i, cell);
			Text("EmptyText " + i, cell);
			Make("CellGender " + i, cell).AddComponent<GUITexture>();
			window.CellNormalStatesObjects[i] = Make("CellNormal " + i, list.transform);
			window.PlayButtons[i] = MenuClick<StartSinglePlayButton>("PlayBtn " + i, null, window.CellNormalStatesObjects[i].transform).gameObject;
			window.CellSureStatesObjects[i] = Make("CellSure " + i, list.transform);
			MenuClick<SureDeleteButton>("SureYes " + i, null, window.CellSureStatesObjects[i].transform).YesOrNo = true;
			MenuClick<SureDeleteButton>("SureNo " + i, null, window.CellSureStatesObjects[i].transform).YesOrNo = false;
		}
		window.CreateButton = MenuClick<CreateNewSinglePlayerButton>("CreateButton", null, list.transform).gameObject;
		window.DeleteButton = MenuClick<DeleteSinglePlayer>("DeleteButton", null, list.transform).gameObject;
		MenuClick<CancelBackAction>("BackButton", null, list.transform);
		return list;
	}

	/// <summary>The new game: gender (cells and the toggle), mode, difficulty and Start.</summary>
	static GameObject NewGameWindow()
	{
		GameObject panel = Prefab("Prefabs/UI/GenderSelectPanel", "GenderSelectPanel");
		panel.AddComponent<GenderSelectPanelPrefab>();
		MenuClick<GenderCellSelect>("GenderCell male", null, panel.transform).genderCell = "male";
		MenuClick<GenderCellSelect>("GenderCell female", null, panel.transform).genderCell = "female";
		ToggleGenderButton toggle = MenuClick<ToggleGenderButton>("ToggleGenderButton", null, panel.transform);
		toggle.GenderImage = Make("GenderImage", panel.transform);
		toggle.GenderImage.AddComponent<GUITexture>();
		toggle.MaleImageTexture = MenuArt("MaleIcon");
		toggle.FemaleImageTexture = MenuArt("FemaleIcon");
		toggle.MaleObject = Make("MaleObject", panel.transform);
		toggle.FemaleObject = Make("FemaleObject", panel.transform);
		MenuClick<GameModeAction>("GameModeButton", null, panel.transform).currentMode = "survival";
		MenuClick<DifficultyCellSelect>("DifficultyCell normal", null, panel.transform).difficultyCell = "normal";
		MenuClick<StartSinglePlayerGenderBtn>("StartGameButton", null, panel.transform);
		MenuClick<CancelBackAction>("BackButton", null, panel.transform);
		return panel;
	}

	/// <summary>The menu Back opens in play: resume, settings, exit to the title screen.</summary>
	static GameObject InGameMenu(string path)
	{
		GameObject menu = Prefab(path);
		MenuClick<CancelBackAction>("ResumeButton", null, menu.transform);
		MenuClick<ButtonActionToggleWindowPanel>("MenuSettingsButton", null, menu.transform).window = "Config";
		MenuClick<ButtonActionToggleWindowPanel>("MenuExitButton", null, menu.transform).window = "ConfirmWindowExit";
		return menu;
	}

	/// <summary>A button whose click reaches the handler T on it, with a text child when textName is given.</summary>
	static T MenuClick<T>(string name, string textName, Transform parent) where T : Component
	{
		GameObject go = Button(name, parent).gameObject;
		go.AddComponent<ButtonActionClick>();
		if (textName != null)
			Text(textName, go.transform);
		return go.AddComponent<T>();
	}

	static Texture2D MenuArt(string name)
	{
		return (Texture2D)Resources.Load("Images/GUI/" + name);
	}
}
