/*
 * Tracks each skill's level and experience in GameMemory under the keys skill + "Level" and skill
 * + "Exp" for the current game. AddPlayerExperience is the path in: it may double the amount, adds
 * it to the stored total and shows the earned text. CheckIfLeveledUp then raises the level while
 * stored experience exceeds the next threshold from GetExperienceAtLevel.
 */
using UnityEngine;

public class PlayerLevelFunctions : MonoBehaviour {

	public static string[] GetPlayerLevelNames () {
		return new string[] {"Health", "Stamina", "Crafting", "Lumbering", "Mining", "Smelting", "Smithing", "Hunting", "Cooking", "Brewing"};
	}
	
	public static int GetPlayerLevel (string skill) {
		return GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, skill + "Level");
	}
	public static int GetPlayerExperience (string skill) {
		return GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, skill + "Exp");
	}

	public static int AddPlayerLevel (string skill, int amount) {
		int level = GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, skill + "Level") + amount;
		GameMemory.Set (CurrentGame.instance.CURRENT_GAME_ID, skill + "Level", level);

		return level;
	}

	public static int AddPlayerExperience (string skill, int amount) {
		int doubleExpTimerEnd = GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, "DoubleExpTimeEnd");
		bool isDoubleExpEvent = false;
		// A stored end time of 0 means no event. The end is a Unix time, so it holds across restarts.
		if (doubleExpTimerEnd != 0 && doubleExpTimerEnd > TimeFunctions.GetUnixTimestamp ()) {
			amount *= 2;
			isDoubleExpEvent = true;
		}

		int exp = GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, skill + "Exp") + amount;
		GameMemory.Set (CurrentGame.instance.CURRENT_GAME_ID, skill + "Exp", exp);

		UIFunctions.DoEarnedExpTextEffect (skill, amount, isDoubleExpEvent);
		CheckIfLeveledUp (skill);

		UIFunctions.UpdatePlayerLevelProgressBars ();

		return exp;
	}
	
	/// <summary>
	/// A level is gained only when experience is strictly above the threshold for level + 1, and
	/// the loop can grant several levels at once. For example, level 1 with 200 exp passes 90 for
	/// level 2 and 180 for level 3, then stops below 271.
	/// </summary>
	public static void CheckIfLeveledUp (string skill) {
		if (GetPlayerLevel (skill) >= 99) {
			return;
		}

		int levelExp = GetExperienceAtLevel (GetPlayerLevel (skill) + 1);
		while (GetPlayerExperience (skill) > levelExp) {
			int newLevel = AddPlayerLevel (skill, 1);
			levelExp = GetExperienceAtLevel (GetPlayerLevel (skill) + 1);
			ChatFunctions.AddChatMessage ("game", "You have trained " + skill + " to level " + newLevel + "!");
			
			UIFunctions.UpdatePlayerProgressBars ();
		}
	}

	/// <summary>
	/// The sum runs over levels below the target. lvl / 7 is integer division, so the factor
	/// doubles every 7 levels.
	/// </summary>
	public static int GetExperienceAtLevel (int level) {
		// For example, for level 2 the loop runs once with lvl 1 and adds 1 + 300 = 301; floor(301
		// / 4) = 75, and 75 times 1.2 gives 90. For level 1 the loop never runs, so the result is
		// 0.
		float total = 0;
		for (int lvl = 1; lvl < level; lvl++) {
			total += Mathf.Floor (lvl + 300 * (Mathf.Pow (2, (lvl / 7))));
		}

		return (int)((Mathf.Floor (total / 4)) * 1.2f);
	}
}
