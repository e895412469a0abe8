/*
 * These tests drive the game through EngineHost, which steps simulated time, sends trigger
 * messages straight to scene objects and clicks GUI textures. They read the results through the
 * Stat, Chat, Text, GameMemory and PlayerPrefs helpers. Anything stored in PlayerPrefs under the
 * game Id, such as gender, worn gear or starting health, has to be written before Begin loads the
 * world. GameMemory writes and position changes come after Begin. The static helpers fake a
 * contact, count blood overlays and dress the player, and DieElsewhereAndRespawn is the shared
 * ending of both respawn-point tests.
 */
using UnityEngine;
using Xunit;

/// <summary>W-J15 being hit, W-J16 catching fire, W-J17 and U-J22 death and respawn, sleeping in a bed.</summary>
public class DeathTests : SurvivalTest
{
	/// <summary>
	/// Calls the trigger's OnTriggerEnter handler by name, so the contact takes effect at once
	/// without a physics step. The collider passed in is the one on the other component's
	/// GameObject.
	/// </summary>
	static void Touch(string trigger, Component other)
	{
		GameObject.Find(trigger).SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
	}

	/// <summary>
	/// Counts live blood-hit overlay clones: each hurting tick adds one, and they vanish over time,
	/// so the count tracks the hits still on screen.
	/// </summary>
	static int Overlays()
	{
		int count = 0;
		foreach (GameObject go in EngineHost.Objects)
			if (go.name == "BloodHitOverlay(Clone)")
				count++;
		return count;
	}

	/// <summary>
	/// Only writes PlayerPrefs, so it must run before Begin. The vest test reads the worn item back
	/// at equip index 1.
	/// </summary>
	static void Wear(Inventory_Item item, int health)
	{
		item.CurrentHealth = health;
		PlayerPrefs.SetString("PlayerEquipInventory " + Id, Slots(6, new Inventory_Empty(), item));
	}

	/// <summary>The player, moved away, dies in the campfire and presses Respawn.</summary>
	static void DieElsewhereAndRespawn()
	{
		// Standing away from any spawn point lets the later position checks tell the respawn point
		// apart from the place of death.
		Body.transform.position = new Vector3(12f, 254.58f, 12f);
		// Ten health means the first burn tick, which costs ten (100 to 90 in the fire test),
		// kills the player.
		GameMemory.Set(Id, "PlayerHealthAmount", 10);
		Touch("Campfire", Body.transform);
		// The 4.2 seconds cover the killing tick plus the three seconds before the death window
		// allows respawning.
		EngineHost.Run(4.2f);
		EngineHost.Click(GameObject.Find("RespawnBtn").GetComponent<GUITexture>());
		EngineHost.Run(0.1f);
	}

	[Fact]
	public void AFireBurnsForFiveSecondsHurtingWithSoundAndBloodWearingWornGearUntilItBreaks()
	{
		PlayerPrefs.SetString("CurrentGender " + Id, "male");
		// Worn gear loses 20 health per burn tick: the vest goes from 30 to 10 after the first
		// second and breaks on the second.
		Wear(new Inventory_ArmorVestM(), 30);
		Begin();
		GameObject flames = Body.transform.Find("Flames").gameObject;
		Touch("Campfire", Body.transform);
		// The flames and the first overlay appear on contact, before any time passes.
		Assert.True(flames.activeSelf);
		Assert.Equal(1, Overlays());
		EngineHost.Run(1.1f);
		Assert.Equal(90, Stat("Health"));
		Assert.Equal("ManHurt", GameObject.Find("_SoundManager").GetComponent<AudioSource>().lastOneShotClip.name);
		Assert.Equal(2, Overlays());
		Assert.Equal(10, InventoryItemFunctions.GetEquipItems()[1].CurrentHealth);
		EngineHost.Run(1f);
		Assert.Equal("empty", InventoryItemFunctions.GetEquipItems()[1].ItemName);
		Assert.Contains("Male armor vest has degraded.", Chat());
		// Breaking removes the worn model under ClothesHolder and the armor bonus, not just the
		// equip slot.
		Assert.Null(GameObject.Find("ClothesHolder/Male armor vest"));
		Assert.Equal(0, Survival.ArmorBonus);
		// After 1.1 + 1 + 3.1 = 5.2 seconds from contact the flames are off.
		EngineHost.Run(3.1f);
		Assert.False(flames.activeSelf);
		Assert.Equal(61, Stat("Health"));
		// Five further seconds with no burning let every overlay expire.
		EngineHost.Run(5f);
		Assert.Equal(0, Overlays());
	}

	[Fact]
	public void WaterPutsTheFireOutAndTheFireIgnoresOthersAndTheSameBurnForTwoSeconds()
	{
		Begin();
		PlayerFire fire = Body.GetComponent<PlayerFire>();
		// A contact from the PlayerHitCollider object does not ignite the player; the body's
		// collider does.
		Touch("Campfire", GameObject.Find("PlayerHitCollider").transform);
		Assert.False(fire.isOnFire);
		Touch("Campfire", Body.transform);
		EngineHost.Run(1.1f);
		Touch("Pond", Body.transform);
		Assert.False(fire.isOnFire);
		Assert.False(Body.transform.Find("Flames").gameObject.activeSelf);
		// A touch within two seconds of the last burn is ignored, even right after the pond has
		// put the fire out.
		Touch("Campfire", Body.transform);
		Assert.False(fire.isOnFire);
		// Health still at 90 shows that only the one tick before the pond landed. By now the two
		// seconds have passed, so the next touch ignites again.
		EngineHost.Run(3f);
		Assert.Equal(90, Stat("Health"));
		Touch("Campfire", Body.transform);
		Assert.True(fire.isOnFire);
	}

	[Fact]
	public void DeathShowsItsWindowStopsThePlayerRefillsAfterThreeSecondsAndRespawnOpensTheGameAgain()
	{
		// Starting at 15, two ticks of ten (15, then 5, then dead) kill within the 2.1 seconds.
		PlayerPrefs.SetInt("PlayerHealthAmount " + Id, 15);
		Begin();
		Body.transform.position = new Vector3(3f, 254.58f, 3f);
		MainMenuManager manager = GameObject.Find("_Manager").GetComponent<MainMenuManager>();
		Touch("Campfire", Body.transform);
		EngineHost.Run(2.1f);
		Assert.Equal("Death", manager.WindowString);
		GameObject window = manager.WindowObject;
		Assert.False(Body.GetComponent<CharController>().enabled);
		Assert.True(GameController.instance.pausedInput);
		// Dying removes the player manager, clears the saved position and sets the level to load
		// as MainWorld.
		Assert.Null(GameObject.Find("_PlayerManager"));
		Assert.Equal(0f, GameMemory.GetFloat(Id, "LastPlayerPosX"));
		Assert.Equal("MainWorld", PlayerPrefs.GetString("CurrentLoadingLevel " + Id));
		Assert.False(window.GetComponent<DeathWindowPrefab>().RespawnText.activeSelf);
		// Escape does not close the death window.
		Press(KeyCode.Escape);
		EngineHost.Run(1f);
		Assert.Equal("Death", manager.WindowString);
		Assert.Equal(window, manager.WindowObject);

		// Three seconds after death the respawn text shows, the game UI is gone, and health and
		// hunger are refilled to 100 in PlayerPrefs.
		EngineHost.Run(2f);
		Assert.True(window.GetComponent<DeathWindowPrefab>().RespawnText.activeSelf);
		Assert.Null(GameObject.Find("_UI"));
		Assert.Equal(100, PlayerPrefs.GetInt("PlayerHealthAmount " + Id));
		Assert.Equal(100, PlayerPrefs.GetInt("PlayerHungerAmount " + Id));

		EngineHost.Click(GameObject.Find("RespawnBtn").GetComponent<GUITexture>());
		EngineHost.Run(0.1f);
		Assert.Equal("MainWorld", Application.loadedLevelName);
		// With no bed or brew point stored, respawn lands on one of the scene's spawn positions.
		Assert.Contains(Body.transform.position, GameScenes.SpawnPositions);
		Assert.Equal("Health: 100%", Text("PlayerStatTextHealth"));
		Assert.False(GameController.instance.pausedInput);
	}

	[Fact]
	public void ABedSleepsOnlyAtNightThroughTheMorningLoadAndADeathRespawnsThere()
	{
		Begin(null, new Inventory_ClothBed());
		// The first click places the cloth bed from the bag; 0.6 seconds let it deploy before it
		// is looked up.
		Click(0);
		EngineHost.Run(0.6f);
		GameObject bed = GameObject.Find("Deployed_Cloth bed(Clone)");
		Vector3 slept = bed.transform.position;
		Reach(bed);
		TOD_Sky sky = GameObject.Find("Sky Dome").GetComponent<TOD_Sky>();
		// At hour 14 sleeping is refused, no slept position is stored and no fade starts.
		sky.Cycle.Hour = 14f;
		Click(0);
		Assert.Equal("You can only sleep at night time.", Chat()[Chat().Count - 1]);
		Assert.Equal(0f, GameMemory.GetFloat(Id, "PlayerSleptPosX"));
		Assert.Null(GameObject.Find("ScreenFade(Clone)"));

		sky.Cycle.Hour = 23f;
		Click(0);
		Assert.Equal("You fall asleep.", Chat()[Chat().Count - 1]);
		Assert.Equal(slept, new Vector3(GameMemory.GetFloat(Id, "PlayerSleptPosX"), GameMemory.GetFloat(Id, "PlayerSleptPosY"), GameMemory.GetFloat(Id, "PlayerSleptPosZ")));
		// Steps one frame at a time until the level changes, so the loading screen is caught
		// before it passes on.
		while (Application.loadedLevelName == "MainWorld")
			EngineHost.Step();
		Assert.Equal("LoadingScreen", Application.loadedLevelName);
		// The morning load sets the hour to 9 and flushes the slept position to PlayerPrefs.
		Assert.Equal(9f, sky.Cycle.Hour);
		Assert.Equal(slept.x, PlayerPrefs.GetFloat("PlayerSleptPosX " + Id));
		EngineHost.Run(0.1f);
		Assert.Equal("MainWorld", Application.loadedLevelName);

		DieElsewhereAndRespawn();
		Assert.Equal(slept, Body.transform.position);
	}

	[Fact]
	public void AfterAMemoryBrewTheRespawnIsWhereItWasDrunk()
	{
		Begin(null, new Inventory_MemoryBrew());
		// Drinking the brew here, away from any spawn point, sets the respawn point to this spot.
		Vector3 drunk = new Vector3(6f, 254.58f, 6f);
		Body.transform.position = drunk;
		Click(0);
		Assert.Contains("You will now respawn here on death.", Chat());
		DieElsewhereAndRespawn();
		Assert.Equal(drunk, Body.transform.position);
	}
}
