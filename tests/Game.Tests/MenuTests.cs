/*
 * These tests cover the title screen and in-game menus. Save slots are prepared directly in
 * PlayerPrefs through Saved and NewGame, Titlescreen is loaded, and the GUI is driven with
 * EngineHost clicks and key presses. Slot n is kept in the keys SavedGame n, GameName n and
 * SavedGameDate n, while the game's own values use the game id as suffix. The manager's
 * WindowString, LeftPanelString, RightPanelString and OverlapWindowString show which window is
 * open, and Settle waits out the slide animations before the next click on the root menu.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>U-J1..U-J7: launch, the save list, new and saved games, Back and the exit confirmation.</summary>
public class MenuTests : GameTest
{
	/// <summary>
	/// Looked up on every use because loading a level replaces the _Manager object; tests read it
	/// again after LoadLevel.
	/// </summary>
	static MainMenuManager Manager { get { return GameObject.Find("_Manager").GetComponent<MainMenuManager>(); } }

	/// <summary>
	/// Found by tag each time because reopening the start window rebuilds the panel.
	/// </summary>
	static StartSinglePlayerWindowPrefab SaveList { get { return GameObject.FindWithTag("SinglePlayerPanel").GetComponent<StartSinglePlayerWindowPrefab>(); } }

	static void Click(string button)
	{
		EngineHost.Click(GameObject.Find(button).GetComponent<GUITexture>());
	}

	/// <summary>
	/// Press and release fall in separate frames, so key-down and key-up are each seen once.
	/// </summary>
	static void Escape()
	{
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.Step();
		EngineHost.ReleaseKey(KeyCode.Escape);
		EngineHost.Step();
	}

	static string TextOf(string name)
	{
		return GameObject.Find(name).GetComponent<GUIText>().text;
	}

	static Texture TextureOf(string name)
	{
		return GameObject.Find(name).GetComponent<GUITexture>().texture;
	}

	static void Title()
	{
		EngineHost.LoadLevel("Titlescreen");
		// One step lets the title scene's start code run before any assertion.
		EngineHost.Step();
	}

	static void Saved(int slot, string id, string name, string gender)
	{
		NewGame(slot, id, gender);
		PlayerPrefs.SetString("GameName" + slot, name);
		// Giving each slot its own date lets the list show a different time per slot; slot 0 shows
		// the readable form of 1500000000.
		PlayerPrefs.SetInt("SavedGameDate" + slot, 1500000000 + slot);
	}

	/// <summary>The main menu and the top bar slide for up to a second when a window opens or closes.</summary>
	static void Settle()
	{
		EngineHost.Run(1.2f);
	}

	/// <summary>A click that starts a game: the loading screen in the frame of the press, the level in the next.</summary>
	static void ClickToPlay(string button, string level)
	{
		Rect r = GameObject.Find(button).GetComponent<GUITexture>().GetScreenRect();
		// Points one pixel inside the button's lower corner, so the mouse is over that button and
		// no other.
		EngineHost.SetMousePosition(new Vector3(r.x + 1f, r.y + 1f, 0f));
		EngineHost.PressMouse(0);
		EngineHost.Step();
		Assert.Equal("LoadingScreen", Application.loadedLevelName);
		EngineHost.ReleaseMouse(0);
		EngineHost.Step();
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void SplashOpensTheTitleScreenAfterTwoSecondsInEnglish()
	{
		// The splash still shows at 2 seconds and the title at 2.1. One further step sets the
		// default language and fills the button texts.
		EngineHost.LoadLevel("Splash");
		EngineHost.Run(2f);
		Assert.Equal("Splash", Application.loadedLevelName);

		EngineHost.Run(0.1f);
		Assert.Equal("Titlescreen", Application.loadedLevelName);
		EngineHost.Step();
		Assert.Equal("English", PlayerPrefs.GetString("CurrentLanguage"));
		Assert.Equal("Start Game", TextOf("StartText"));
		Assert.Equal("Settings", TextOf("SettingsText"));
		Assert.Equal("Exit Game", TextOf("ExitText"));
		Assert.Equal("Buy", TextOf("BuyText"));
	}

	[Fact]
	public void SaveListShowsTheSlotsAndSelectsOnlyUsedOnes()
	{
		// Slots 0 and 2 are used and slot 1 is empty. An empty slot shows "Empty", a blank name, a
		// transparent gender icon and no Play button.
		Saved(0, "100", "Alpha", "male");
		Saved(2, "200", "Beta", "female");
		Title();
		Click("StartButton");
		Assert.Equal("StartSinglePlayer", Manager.WindowString);
		StartSinglePlayerWindowPrefab list = SaveList;
		Assert.Equal("Alpha", TextOf("GameName 0"));
		Assert.Equal(TimeFunctions.GetReadableTimeFromUnixTime(1500000000), TextOf("GameDate 0"));
		Assert.Equal("Empty", TextOf("EmptyText 1"));
		Assert.Equal("", TextOf("GameName 1"));
		Assert.Equal("Beta", TextOf("GameName 2"));
		Assert.Same(list.MaleTexture, TextureOf("CellGender 0"));
		Assert.Same(list.TransparentTexture, TextureOf("CellGender 1"));
		Assert.Same(list.FemaleTexture, TextureOf("CellGender 2"));
		Assert.True(list.PlayButtons[0].activeSelf);
		Assert.False(list.PlayButtons[1].activeSelf);
		// Create shows while a slot is free, and Delete stays hidden until a used slot is
		// selected.
		Assert.True(list.CreateButton.activeSelf);
		Assert.False(list.DeleteButton.activeSelf);

		Click("CellBg 0");
		Assert.Same(list.GreyTransTexture, TextureOf("CellBg 0"));
		Assert.True(list.DeleteButton.activeSelf);
		Click("CellBg 2");
		// Selecting another cell moves the highlight, and clicking the selected cell again clears
		// it and hides Delete.
		Assert.Same(list.BlackTransTexture, TextureOf("CellBg 0"));
		Assert.Same(list.GreyTransTexture, TextureOf("CellBg 2"));
		Click("CellBg 2");
		Assert.Same(list.BlackTransTexture, TextureOf("CellBg 2"));
		Assert.False(list.DeleteButton.activeSelf);
		Click("CellBg 1");
		// An empty cell cannot be selected.
		Assert.NotSame(list.GreyTransTexture, TextureOf("CellBg 1"));
		Assert.False(list.DeleteButton.activeSelf);

		// The slot is filled while the list is open; going Back and reopening rebuilds the list,
		// and with no free slot left Create disappears.
		Saved(1, "300", "Gamma", "male");
		Click("BackButton");
		Settle();
		Click("StartButton");
		Assert.Equal("Gamma", TextOf("GameName 1"));
		Assert.False(SaveList.CreateButton.activeSelf);
	}

	[Fact]
	public void NewGamesTakeTheFreeSlotsStartAndShowInTheList()
	{
		Saved(0, "100", "Alpha", "female");
		Title();
		Click("StartButton");
		Click("CreateButton");
		Assert.Equal("GenderSelectPanel", Manager.WindowString);
		// The two toggles turn the default female, survival game into male and creative; the
		// difficulty is chosen by clicking its cell.
		Click("ToggleGenderButton");
		Click("GameModeButton");
		Click("DifficultyCell normal");
		ClickToPlay("StartGameButton", "MainWorld");
		// Slot 0 is taken, so the new game lands in slot 1, named MyWorld, dated now, with a bag
		// of 16 empty slots.
		string first = PlayerPrefs.GetString("SavedGame1");
		Assert.Equal(first, CurrentGame.instance.CURRENT_GAME_ID);
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentGameNumber"));
		Assert.Equal("MyWorld", PlayerPrefs.GetString("GameName1"));
		Assert.InRange(TimeFunctions.GetUnixTimestamp() - PlayerPrefs.GetInt("SavedGameDate1"), 0, 5);
		Assert.Equal("male", PlayerPrefs.GetString("CurrentGender " + first));
		Assert.Equal("creative", PlayerPrefs.GetString("CurrentMode " + first));
		List<Inventory_Item> bag = InventoryItemFunctions.ParseInventoryItemsFromString(PlayerPrefs.GetString("PlayerInventory " + first));
		Assert.Equal(16, bag.Count);
		Assert.All(bag, item => Assert.IsType<Inventory_Empty>(item));

		// A restart between new games makes the second game take slot 2 and keep the default mode,
		// survival.
		Restart();
		Title();
		Click("StartButton");
		Click("CreateButton");
		Click("GenderCell female");
		ClickToPlay("StartGameButton", "MainWorld");
		string second = PlayerPrefs.GetString("SavedGame2");
		Assert.NotEqual(first, second);
		Assert.Equal("female", PlayerPrefs.GetString("CurrentGender " + second));
		Assert.Equal("survival", PlayerPrefs.GetString("CurrentMode " + second));

		Restart();
		Title();
		Click("StartButton");
		StartSinglePlayerWindowPrefab list = SaveList;
		Assert.Equal("Alpha", TextOf("GameName 0"));
		Assert.Equal("MyWorld", TextOf("GameName 1"));
		Assert.Equal("MyWorld", TextOf("GameName 2"));
		Assert.Same(list.MaleTexture, TextureOf("CellGender 1"));
		Assert.Same(list.FemaleTexture, TextureOf("CellGender 2"));
		Assert.True(list.PlayButtons[2].activeSelf);
		Assert.False(list.CreateButton.activeSelf);
	}

	[Fact]
	public void PlayOpensTheSlotsGameInItsSavedLevel()
	{
		Saved(0, "100", "Alpha", "female");
		Saved(1, "200", "Beta", "male");
		// Health is stored under each game id, so the 70 checked below shows slot 1's own save was
		// loaded.
		PlayerPrefs.SetInt("PlayerHealthAmount 100", 40);
		PlayerPrefs.SetInt("PlayerHealthAmount 200", 70);
		PlayerPrefs.SetString("CurrentLoadingLevel 100", "ColdWorld");
		// Registering ColdWorld lets slot 0's saved level load. Slot 1 has no saved level and
		// opens MainWorld.
		EngineHost.RegisterScene("ColdWorld", 4, null);
		Title();
		Click("StartButton");
		ClickToPlay("PlayBtn 1", "MainWorld");
		// One extra step lets the character spawn before it is looked up.
		EngineHost.Step();
		Assert.Equal("200", CurrentGame.instance.CURRENT_GAME_ID);
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentGameNumber"));
		Assert.True(GameObject.Find("MaleCharacter") != null);
		Assert.Equal(70, PlayerFunctions.GetPlayerHealth());

		Restart();
		EngineHost.RegisterScene("ColdWorld", 4, null);
		Title();
		Click("StartButton");
		ClickToPlay("PlayBtn 0", "ColdWorld");
		Assert.Equal("100", PlayerPrefs.GetString("CurrentGameID"));
		Assert.Equal(0, PlayerPrefs.GetInt("CurrentGameNumber"));
	}

	[Fact]
	public void DeleteAsksFirstAndOnlyYesClearsTheSlot()
	{
		Saved(0, "100", "Alpha", "male");
		Saved(1, "200", "Beta", "female");
		Title();
		Click("StartButton");
		StartSinglePlayerWindowPrefab list = SaveList;
		Click("CellBg 0");
		Click("DeleteButton");
		// Delete swaps the cell to its confirm state. No restores the cell and keeps the save.
		Assert.False(list.CellNormalStatesObjects[0].activeSelf);
		Assert.True(list.CellSureStatesObjects[0].activeSelf);

		Click("SureNo 0");
		Assert.True(list.CellNormalStatesObjects[0].activeSelf);
		Assert.False(list.CellSureStatesObjects[0].activeSelf);
		Assert.True(list.DeleteButton.activeSelf);
		Assert.Equal("100", PlayerPrefs.GetString("SavedGame0"));

		Click("DeleteButton");
		Click("SureYes 0");
		// Yes clears all three keys of slot 0 and leaves slot 1 untouched.
		Assert.Equal("", PlayerPrefs.GetString("SavedGame0"));
		Assert.Equal("", PlayerPrefs.GetString("GameName0"));
		Assert.Equal(0, PlayerPrefs.GetInt("SavedGameDate0"));
		Assert.Equal("Empty", TextOf("EmptyText 0"));
		Assert.False(list.PlayButtons[0].activeSelf);
		Assert.False(list.DeleteButton.activeSelf);
		Assert.Equal("200", PlayerPrefs.GetString("SavedGame1"));
		Assert.Equal("Beta", TextOf("GameName 1"));
	}

	[Fact]
	public void BackClosesWindowsAndOpensTheRootMenus()
	{
		Title();
		MainMenuManager manager = Manager;
		// Escape on the title opens the exit confirmation, hides the logo and turns the config
		// icon into a back icon; clicking that icon closes the window again.
		Escape();
		Assert.Equal("ConfirmWindowExit", manager.WindowString);
		Assert.False(GameObject.Find("Logo").GetComponent<GUITexture>().enabled);
		Assert.Same(manager.backIconTexture, TextureOf("ConfigBackIcon"));
		Settle();
		Click("Button_Config_Window");
		Assert.Equal("", manager.WindowString);
		Assert.True(GameObject.Find("Logo").GetComponent<GUITexture>().enabled);
		Assert.Same(manager.configIconTexture, TextureOf("ConfigBackIcon"));

		Settle();
		Click("StartButton");
		Click("CreateButton");
		// Escape from the new-game window returns straight to the root menu, and so does Back from
		// the save list.
		Escape();
		Assert.Equal("", manager.WindowString);
		Settle();
		Click("StartButton");
		Click("BackButton");
		Assert.Equal("", manager.WindowString);

		NewGame(0, "100", "female");
		EngineHost.LoadLevel("MainWorld");
		EngineHost.Step();
		manager = Manager;
		// In the world, Escape opens the game menu and pauses input; Resume closes it and
		// unpauses.
		Escape();
		Assert.Equal("GameMainMenu", manager.WindowString);
		Assert.True(GameController.instance.pausedInput);
		Click("ResumeButton");
		Assert.Equal("", manager.WindowString);
		Assert.False(GameController.instance.pausedInput);

		// The Inventory button is set for one frame and cleared for the next, like a key press.
		EngineHost.SetButton("Inventory", true);
		EngineHost.Step();
		EngineHost.SetButton("Inventory", false);
		EngineHost.Step();
		Assert.Equal("Inventory", manager.LeftPanelString);
		Click("CraftItem 0");
		Assert.Equal("ItemDetails Craft", manager.LeftPanelString);
		// Each Escape closes one layer: the item details, then both side panels, and finally it
		// opens the game menu.
		Escape();
		Assert.Equal("Inventory", manager.LeftPanelString);
		Assert.Equal("Crafting", manager.RightPanelString);
		Escape();
		Assert.Equal("", manager.LeftPanelString);
		Assert.Equal("", manager.RightPanelString);
		Escape();
		Assert.Equal("GameMainMenu", manager.WindowString);
	}

	[Fact]
	public void ExitConfirmationQuitsFromTheMenusAndLeavesPlayForTheTitle()
	{
		Title();
		Escape();
		Assert.Equal("Exit Game", TextOf("WindowMainText"));
		Assert.Equal("Are you sure you would like to exit the game?", TextOf("WindowText"));
		Assert.Equal("Yes", TextOf("OverlapConfirmText"));
		Assert.Equal("No", TextOf("OverlapDeclineText"));
		Click("OverlapDeclineButton");
		Assert.Equal("", Manager.WindowString);
		Assert.False(EngineHost.QuitRequested);
		Settle();
		Click("ExitButton");
		Click("OverlapConfirmButton");
		// Yes on the title screen quits the application.
		Assert.True(EngineHost.QuitRequested);

		Restart();
		NewGame(0, "100", "female");
		EngineHost.LoadLevel("MainWorld");
		EngineHost.Step();
		// Set in GameMemory only, so the 33 found in PlayerPrefs after exiting shows that leaving
		// play saves it.
		GameMemory.Set("100", "PlayerHungerAmount", 33);
		Escape();
		Click("MenuExitButton");
		Assert.Equal("ConfirmWindowExit", Manager.WindowString);
		Assert.Equal("Back", TextOf("WindowMainText"));
		Assert.Equal("Are you sure you would like to exit to main menu?", TextOf("WindowText"));
		Click("OverlapDeclineButton");
		Assert.Equal("", Manager.WindowString);
		Assert.Equal("MainWorld", Application.loadedLevelName);
		Escape();
		Click("MenuExitButton");
		Click("OverlapConfirmButton");
		// From play, the same confirmation goes back to the title and does not quit.
		Assert.Equal("Titlescreen", Application.loadedLevelName);
		Assert.Equal(33, PlayerPrefs.GetInt("PlayerHungerAmount 100"));
		Assert.False(EngineHost.QuitRequested);
	}

	[Fact]
	public void ClicksReachOnlyTheButtonUnderTheMouseAndTheOverlapsOwn()
	{
		Saved(0, "100", "Alpha", "male");
		Title();
		Click("StartButton");
		GUITexture cell = GameObject.Find("CellBg 0").GetComponent<GUITexture>();
		Rect r = cell.GetScreenRect();
		// A left click just outside the cell and a right click inside it both leave it unselected.
		EngineHost.ClickAt(new Vector3(r.x - 5f, r.y + 5f, 0f));
		EngineHost.SetMousePosition(new Vector3(r.x + 5f, r.y + 5f, 0f));
		EngineHost.PressMouse(1);
		EngineHost.Step();
		EngineHost.ReleaseMouse(1);
		EngineHost.Step();
		Assert.False(SaveList.DeleteButton.activeSelf);
		Click("CellBg 0");
		Assert.True(SaveList.DeleteButton.activeSelf);

		Click("BackButton");
		Settle();
		Click("MainLanguageFlag");
		Assert.Equal("Language", Manager.OverlapWindowString);
		// While the language overlay is open, clicks on the menu beneath it are ignored. Its own
		// flag closes it.
		Click("StartButton");
		Assert.Equal("", Manager.WindowString);
		Click("Flag 0");
		Assert.Equal("", Manager.OverlapWindowString);
	}
}
