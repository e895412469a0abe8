/*
 * Checks that values set through GameMemory for the current game survive a restart once the
 * periodic save has run. Values stored under another id are kept apart, and an id never written
 * reads 0.
 */
using UnityEngine;
using Xunit;

/// <summary>W-J1: GameMemory keeps the save in sync with PlayerPrefs.</summary>
public class SaveSyncTests : GameTest
{
	[Fact]
	public void ASavedGamesValuesAreThereAgainAfterARestartAndGamesDoNotMix()
	{
		NewGame(0, "41", "female");
		EngineHost.LoadLevel("MainWorld");
		string id = CurrentGame.instance.CURRENT_GAME_ID;
		EngineHost.Run(1f);
		GameMemory.Set(id, "PlayerHunger", 57);
		GameMemory.Set(id, "CurrentLoadingLevel", "MainWorld");
		GameMemory.Set("42", "PlayerHunger", 12);

		// Running past ten seconds lets the first save write the values to PlayerPrefs before the
		// restart.
		EngineHost.Run(9.5f);
		Restart();
		EngineHost.LoadLevel("MainWorld");
		Assert.Equal("41", CurrentGame.instance.CURRENT_GAME_ID);
		Assert.Equal(57, GameMemory.GetInt(id, "PlayerHunger"));
		Assert.Equal("MainWorld", GameMemory.GetString(id, "CurrentLoadingLevel"));
		Assert.Equal(12, GameMemory.GetInt("42", "PlayerHunger"));
		Assert.Equal(0, GameMemory.GetInt("43", "PlayerHunger"));
	}
}
