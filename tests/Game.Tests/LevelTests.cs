/*
 * These tests train Stamina by holding the forward axis for a few simulated seconds and then check
 * the experience in GameMemory, the HUD texts and the level-up chat lines. Start values go into
 * PlayerPrefs before Begin, while changes during play, such as a double-experience end time, go
 * into GameMemory. The starting experience is chosen so that one gain crosses a level boundary.
 */
using UnityEngine;
using Xunit;

/// <summary>W-J18 and U-J23: experience, levels and the levels panel.</summary>
public class LevelTests : SurvivalTest
{
	[Fact]
	public void MovingTrainsStaminaShowingTheGainLevelsUpWithAChatLineAndDoublesInAnEvent()
	{
		// 89 experience is still level 1, and one +2 gain (to 91) reaches level 2.
		PlayerPrefs.SetInt("StaminaExp " + Id, 89);
		Begin();
		Assert.Equal("Stamina: 1", Text("PlayerStatTextStaminaLevel"));
		EngineHost.SetAxis("Vertical", 1f);
		EngineHost.Run(3.2f);
		Assert.Equal(91, GameMemory.GetInt(Id, "StaminaExp"));
		Assert.Equal("+2", Text("PlayerStatTextStaminaAddedExp"));
		Assert.Equal(2, GameMemory.GetInt(Id, "StaminaLevel"));
		Assert.Contains("You have trained Stamina to level 2!", Chat());
		Assert.Equal("Stamina: 2", Text("PlayerStatTextStaminaLevel"));

		// While DoubleExpTimeEnd is in the future, the gain doubles to 4 and the HUD marks it "x
		// 2": 91 + 4 = 95.
		GameMemory.Set(Id, "DoubleExpTimeEnd", TimeFunctions.GetUnixTimestamp() + 60);
		EngineHost.Run(3f);
		Assert.Equal(95, GameMemory.GetInt(Id, "StaminaExp"));
		Assert.Equal("+4 x 2", Text("PlayerStatTextStaminaAddedExp"));
	}

	[Fact]
	public void ADoubleExperienceEventSavedInAnEarlierRunDoublesUntilItsEndAndNotAfterIt()
	{
		PlayerPrefs.SetInt("DoubleExpTimeEnd " + Id, TimeFunctions.GetUnixTimestamp() + 60);
		Begin();
		EngineHost.SetAxis("Vertical", 1f);
		EngineHost.Run(3.2f);
		Assert.Equal("+4 x 2", Text("PlayerStatTextStaminaAddedExp"));

		Restart();
		// An end time already in the past gives the plain +2 again.
		PlayerPrefs.SetInt("DoubleExpTimeEnd " + Id, TimeFunctions.GetUnixTimestamp() - 60);
		Begin();
		EngineHost.SetAxis("Vertical", 1f);
		EngineHost.Run(3.2f);
		Assert.Equal("+2", Text("PlayerStatTextStaminaAddedExp"));
	}

	[Fact]
	public void LevelsRiseToNinetyNineAndNoFurther()
	{
		PlayerPrefs.SetInt("StaminaLevel " + Id, 98);
		// One point below the level 99 threshold, so the next gain levels up.
		PlayerPrefs.SetInt("StaminaExp " + Id, PlayerLevelFunctions.GetExperienceAtLevel(99) - 1);
		Begin();
		EngineHost.SetAxis("Vertical", 1f);
		EngineHost.Run(3.2f);
		Assert.Equal(99, GameMemory.GetInt(Id, "StaminaLevel"));
		Assert.Contains("You have trained Stamina to level 99!", Chat());
		// Experience past the level 101 threshold still leaves the level at 99, and no second chat
		// line appears.
		GameMemory.Set(Id, "StaminaExp", PlayerLevelFunctions.GetExperienceAtLevel(101));
		EngineHost.Run(3f);
		Assert.Equal(99, GameMemory.GetInt(Id, "StaminaLevel"));
		Assert.Single(Chat());
	}

	[Fact]
	public void GAndTheMinimiseButtonHideAndShowTheLevelsPanelRedrawnWithLevelsOfAtLeastOne()
	{
		Begin();
		Assert.Equal("Cooking: 1", Text("PlayerStatTextCookingLevel"));
		Assert.Equal(1, GameMemory.GetInt(Id, "CookingLevel"));
		Press(KeyCode.G);
		// G toggles the panel. While it is closed, its objects are gone from the scene.
		Assert.Null(GameObject.Find("PlayerLevelUI"));
		GameMemory.Set(Id, "CookingLevel", 7);
		Press(KeyCode.G);
		// Reopening the panel redraws it from the current GameMemory levels.
		Assert.Equal("Cooking: 7", Text("PlayerStatTextCookingLevel"));
		EngineHost.Click(GameObject.Find("ButtonMinimizeLevels").GetComponent<GUITexture>());
		Assert.Null(GameObject.Find("PlayerLevelUI"));
		int exp = GameMemory.GetInt(Id, "StaminaExp");
		EngineHost.SetAxis("Vertical", 1f);
		EngineHost.Run(3.2f);
		// Experience keeps rising while the panel is hidden.
		Assert.Equal(exp + 2, GameMemory.GetInt(Id, "StaminaExp"));
	}
}
