/*
 * Checks the save's timing and where the player is placed at load. It also checks hunger, thirst
 * and health, cold, and radiation with its resistance pill, for game "8". Begin seeds Random and
 * plays the game. Alternatively, it opens the game so a setup can change WorldManager before the
 * first frame. Stat reads the stored amounts, and SavePosition writes the per-axis PlayerPrefs
 * keys the game reads at load.
 */
using Action = System.Action<WorldManager>;
using UnityEngine;
using Xunit;

/// <summary>Base of the survival tests: game "8" in MainWorld, its scene set up as its inspector would be before the first frame.</summary>
public abstract class SurvivalTest : WorldTest
{
	protected void Begin(Action setup = null, params Inventory_Item[] hotBar)
	{
		Random.InitState(7);
		// Without setup the game is simply played. With setup, Open loads it without running, the
		// setup changes WorldManager, and one Step runs the first frame with that change.
		if (setup == null)
		{
			Play(hotBar);
			return;
		}
		Open(hotBar);
		setup(GameObject.Find("_WorldManager").GetComponent<WorldManager>());
		EngineHost.Step();
	}

	protected static int Stat(string stat)
	{
		// Stat("Health") reads PlayerHealthAmount under the game id.
		return GameMemory.GetInt(Id, "Player" + stat + "Amount");
	}

	protected static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<GUIText>().text;
	}

	protected static Player Survival { get { return GameObject.Find("_PlayerManager").GetComponent<Player>(); } }

	protected static void SavePosition(string key, Vector3 position)
	{
		// Each axis gets its own key, e.g. LastPlayerPos becomes "LastPlayerPosX 8" for game 8.
		PlayerPrefs.SetFloat(key + "X " + Id, position.x);
		PlayerPrefs.SetFloat(key + "Y " + Id, position.y);
		PlayerPrefs.SetFloat(key + "Z " + Id, position.z);
	}
}

/// <summary>W-J1 the save's cadence, W-J2 the position, W-J3 needs and health, W-J4 temperature, W-J5 radiation.</summary>
public class SurvivalTests : SurvivalTest
{
	[Fact]
	public void TheSaveReachesPlayerPrefsTenSecondsInAndThenEverySixtySeconds()
	{
		PlayerPrefs.SetString("CurrentGameID", Id);
		EngineHost.LoadLevel("Titlescreen");
		GameMemory.Set(Id, "GivenFirstMsg", 1);
		// The first save lands ten seconds in, so the value is in PlayerPrefs at 10.1 s.
		EngineHost.Run(10.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("GivenFirstMsg 8"));
		GameMemory.Set(Id, "GivenFirstMsg", 2);
		// At 69.9 s the old value is still stored; 0.2 s later the next save, 60 s after the
		// first, has written 2.
		EngineHost.Run(59.8f);
		Assert.Equal(1, PlayerPrefs.GetInt("GivenFirstMsg 8"));
		EngineHost.Run(0.2f);
		Assert.Equal(2, PlayerPrefs.GetInt("GivenFirstMsg 8"));
	}

	[Fact]
	public void ThePositionIsSavedEveryThirtySecondsAndTheGameOpensThereWithTheCameraAsLeft()
	{
		Begin();
		Assert.Contains(Body.transform.position, GameScenes.SpawnPositions);
		// Moving the mouse axes turns the camera; the angles are kept to compare after the
		// restart.
		EngineHost.SetAxis("Mouse X", 1f);
		EngineHost.SetAxis("Mouse Y", -1f);
		EngineHost.Run(0.2f);
		EngineHost.SetAxis("Mouse X", 0f);
		EngineHost.SetAxis("Mouse Y", 0f);
		EngineHost.Run(0.8f);
		Vector3 angles = Camera.main.transform.eulerAngles;
		Vector3 here = new Vector3(5f, 254.58f, 7f);
		Body.transform.position = here;
		// Counting the second already run, the position is not yet saved at 29.5 s but is at 30.5
		// s.
		EngineHost.Run(28.5f);
		Assert.NotEqual(5f, PlayerPrefs.GetFloat("LastPlayerPosX 8"));
		EngineHost.Run(1f);
		Assert.Equal(here, new Vector3(PlayerPrefs.GetFloat("LastPlayerPosX 8"), PlayerPrefs.GetFloat("LastPlayerPosY 8"), PlayerPrefs.GetFloat("LastPlayerPosZ 8")));
		Assert.Equal("MainWorld", PlayerPrefs.GetString("CurrentLoadingLevel 8"));

		Restart();
		Begin();
		EngineHost.Run(1f);
		Assert.Equal(here, Body.transform.position);
		Assert.Equal(angles.x, Camera.main.transform.eulerAngles.x, 1);
		Assert.Equal(angles.y, Camera.main.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void TheSpawnIsTheReturnPointOnceThenTheLastTheSleptTheMemorisedElseASpawnPoint()
	{
		// Four distinct positions show which source the spawn came from.
		Vector3 back = new Vector3(1f, 254.58f, 2f), last = new Vector3(3f, 254.58f, 4f), slept = new Vector3(5f, 254.58f, 6f), memory = new Vector3(7f, 254.58f, 8f);
		PlayerPrefs.SetString("CurrentLoadingLevel 8", "MainWorld");
		SavePosition("PlayerReturnBkPos", back);
		SavePosition("LastPlayerPos", last);
		Begin();
		Assert.Equal(back, Body.transform.position);
		// The return point is used once and then cleared to 0.
		Assert.Equal(0f, PlayerPrefs.GetFloat("PlayerReturnBkPosX 8"));

		Restart();
		// A zeroed position counts as unset, so the next source is used.
		SavePosition("LastPlayerPos", Vector3.zero);
		SavePosition("PlayerSleptPos", slept);
		Begin();
		Assert.Equal(slept, Body.transform.position);

		Restart();
		SavePosition("LastPlayerPos", Vector3.zero);
		SavePosition("PlayerSleptPos", Vector3.zero);
		SavePosition("OverridedSpawnPos", memory);
		// The memorised spawn is used only while the override flag is 1.
		PlayerPrefs.SetInt("OverrideSpawnLocation 8", 1);
		Begin();
		Assert.Equal(memory, Body.transform.position);

		Restart();
		SavePosition("LastPlayerPos", Vector3.zero);
		// With no saved position and no override, the player starts at one of the scene's spawn
		// points.
		PlayerPrefs.SetInt("OverrideSpawnLocation 8", 0);
		Begin();
		Assert.Contains(Body.transform.position, GameScenes.SpawnPositions);
	}

	[Fact]
	public void HungerAndThirstFallHealthRegainsAndTheBarsShowThem()
	{
		PlayerPrefs.SetInt("PlayerHealthAmount 8", 50);
		Begin();
		Assert.Equal("Hunger: 100%", Text("PlayerStatTextHunger"));
		Assert.Equal("Health: 50%", Text("PlayerStatTextHealth"));
		// From 50 health, eleven seconds lower hunger and thirst to 99 and raise health to 52; the
		// bar's x scale is 0.52 of its full width.
		EngineHost.Run(11f);
		Assert.Equal(99, Stat("Hunger"));
		Assert.Equal(99, Stat("Thirst"));
		Assert.Equal(52, Stat("Health"));
		Assert.Equal("Hunger: 99%", Text("PlayerStatTextHunger"));
		Assert.Equal(0.52f * 0.0101311f, GameObject.Find("ProgressBarPlayerStatHealth").transform.localScale.x, 6);
		// By 56 s hunger is 98 while thirst is still 99.
		EngineHost.Run(45f);
		Assert.Equal(98, Stat("Hunger"));
		Assert.Equal(99, Stat("Thirst"));
	}

	[Fact]
	public void AnEmptyNeedCostsHealthAndCreativeModeSkipsTheStatsButStillSavesThePosition()
	{
		Begin();
		EngineHost.Run(1f);
		// At zero hunger health drops by 10 every five seconds: 90, then 80.
		GameMemory.Set(Id, "PlayerHungerAmount", 0);
		EngineHost.Run(5f);
		Assert.Equal(90, Stat("Health"));
		EngineHost.Run(5f);
		Assert.Equal(80, Stat("Health"));

		Restart();
		// In creative mode hunger and thirst stay put, yet the position is still saved within 12
		// s.
		PlayerPrefs.SetString("CurrentMode 8", "creative");
		Begin();
		int thirst = Stat("Thirst");
		Body.transform.position = new Vector3(9f, 254.58f, 9f);
		EngineHost.Run(12f);
		Assert.Equal(100, Stat("Hunger"));
		Assert.Equal(thirst, Stat("Thirst"));
		Assert.Equal(9f, PlayerPrefs.GetFloat("LastPlayerPosX 8"));
	}

	[Fact]
	public void NightColdsThePlayerAFireWithinTenUnitsWarmsHimAndDaylightEndsTheCold()
	{
		Begin();
		TOD_Sky sky = GameObject.Find("Sky Dome").GetComponent<TOD_Sky>();
		// Hour 22 is night: after 41 s the player counts as cold, and temperature is down to 96 or
		// 97.
		sky.Cycle.Hour = 22f;
		EngineHost.Run(41f);
		Assert.True(Survival.IsInColdArea);
		int cold = Stat("Temperature");
		Assert.InRange(cold, 96, 97);
		Assert.Equal("Temperature: " + cold + "%", Text("PlayerStatTextTemperature"));

		// At noon the cold ends and temperature climbs again.
		sky.Cycle.Hour = 12f;
		EngineHost.Run(20f);
		Assert.False(Survival.IsInColdArea);
		Assert.True(Stat("Temperature") > cold);

		sky.Cycle.Hour = 22f;
		PlayerFunctions.SetPlayerTemperature(50);
		// Nine units from the campfire at night, within the ten it needs, temperature rises above
		// 50 in 30 s.
		Body.transform.position = GameObject.Find("Campfire").transform.position + new Vector3(9f, 0f, 0f);
		EngineHost.Run(30f);
		Assert.True(Stat("Temperature") > 50);
	}

	[Fact]
	public void ARadiatedWorldDrainsRadiationThePillHalvesItAcrossARestartAndAtZeroHealthIsLost()
	{
		// The stored secondary ambience volume is applied to the fourth audio source under the
		// sound manager.
		PlayerPrefs.SetFloat("SecondaryAmbienceVolume", 0.4f);
		Action radiated = world => world.IsRadatedWorld = true;
		Begin(radiated, new Inventory_RadiationPill());
		Assert.True(Survival.IsInRadatedArea);
		Component[] sounds = GameObject.Find("_SoundManager").GetComponentsInChildren(typeof(AudioSource));
		Assert.Equal(0.4f, ((AudioSource)sounds[3]).volume);
		EngineHost.Run(37f);
		// Thirty-seven seconds in a radiated world drain radiation from 100 to 88.
		Assert.Equal(88, Stat("Radiation"));
		Assert.Equal("Radiation: 88%", Text("PlayerStatTextRadiation"));

		// After the pill, radiation drops only 6 in the next 36 s against 12 before, and the
		// resistance timer shows 143 seconds.
		Click(0);
		EngineHost.Run(36f);
		Assert.Equal(82, Stat("Radiation"));
		Assert.Equal("143 seconds", Text("RadResistText"));

		Restart();
		Begin(radiated);
		// After the restart the resistance is still active, with a time left shown.
		Assert.True(GameObject.Find("RadiationActive") != null);
		Assert.EndsWith(" seconds", Text("RadResistText"));
		// At zero radiation health drops by 20 in 5.1 s, to 80.
		GameMemory.Set(Id, "PlayerRadiationAmount", 0);
		EngineHost.Run(5.1f);
		Assert.Equal(80, Stat("Health"));
	}

	[Fact]
	public void APillTakenLateInARunHasNoMoreThanItsOwnTimeLeftAfterARestart()
	{
		// The pill is taken 40 s into the run; after 31 s more and a restart, its time left is
		// between 100 and 180 seconds.
		Begin(null, new Inventory_RadiationPill());
		EngineHost.Run(40f);
		Click(0);
		EngineHost.Run(31f);

		Restart();
		Begin();
		EngineHost.Run(0.1f);
		Assert.InRange(int.Parse(Text("RadResistText").Split(' ')[0]), 100, 180);
	}
}
