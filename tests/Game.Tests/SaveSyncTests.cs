using UnityEngine;
using Xunit;

/// <summary>W-J1: GameMemory keeps the save in sync with PlayerPrefs.</summary>
public class SaveSyncTests : GameTest
{
	[Fact]
	public void ASavedGamesValuesAreThereAgainAfterARestartAndGamesDoNotMix()
	{
		PlayerPrefs.SetString("CurrentGameID", "41");
		GameScenes.Start();
		string id = CurrentGame.instance.CURRENT_GAME_ID;
		EngineHost.Run(1f);
		GameMemory.Set(id, "PlayerHunger", 57);
		GameMemory.Set(id, "CurrentLoadingLevel", "MainWorld");
		GameMemory.Set("42", "PlayerHunger", 12);

		EngineHost.Run(9.5f);
		Assert.Equal(57, PlayerPrefs.GetInt("PlayerHunger 41"));

		Restart();
		GameScenes.Start();
		Assert.Equal("41", CurrentGame.instance.CURRENT_GAME_ID);
		Assert.Equal(57, GameMemory.GetInt(id, "PlayerHunger"));
		Assert.Equal("MainWorld", GameMemory.GetString(id, "CurrentLoadingLevel"));
		Assert.Equal(12, GameMemory.GetInt("42", "PlayerHunger"));
		Assert.Equal(0, GameMemory.GetInt("43", "PlayerHunger"));
	}
}
