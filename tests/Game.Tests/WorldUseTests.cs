/*
 * Exercises using held items: eating and drinking, the radiation pill, cooking and smelting,
 * collecting and boiling water, brews, and strength in combat. Most facts select a hot-bar cell
 * and use it with the main action through Use, which first waits out the cooldown of the use
 * before. Results are read back from player stats, hot-bar cells, chat lines and GameMemory keys.
 */
using UnityEngine;
using Xunit;

/// <summary>W-J25 eat, drink and use; W-J26 cook and smelt; W-J27 brews.</summary>
public class WorldUseTests : WorldTest
{
	/// <summary>Holds the item of the hot-bar cell and uses it with the main action, once the last use is over.</summary>
	static void Use(int cell)
	{
		// Without this wait the click could fall inside the previous use's cooldown; two clicks in
		// a row below eat only one strawberry.
		EngineHost.Run(1f);
		Press(KeyCode.Alpha1 + cell);
		Click(0);
	}

	[Fact]
	public void EatingAndDrinkingFillHungerAndThirstAndUseTheItemUpOrGiveBackTheBowl()
	{
		Play(Of(new Inventory_Strawberry(), 2), new Inventory_SteelBowlWater());
		PlayerFunctions.SetPlayerHunger(50);
		PlayerFunctions.SetPlayerThirst(50);
		Click(0);
		Click(0);
		// A strawberry adds 3 hunger: 50 becomes 53, and 56 after the second one.
		Assert.Equal(53, PlayerFunctions.GetPlayerHunger());
		Assert.Equal(1, Slot(0).ItemAmount);
		EngineHost.Run(1f);
		Click(0);
		Assert.Equal(56, PlayerFunctions.GetPlayerHunger());
		Assert.Equal("empty", Slot(0).ItemName);
		Assert.Equal("Punch", Label("MainActionButton"));

		Use(1);
		// Water adds 20 thirst and leaves the empty steel bowl in the cell.
		Assert.Equal(70, PlayerFunctions.GetPlayerThirst());
		Assert.Equal("Steel bowl", Slot(1).ItemName);
	}

	[Fact]
	public void TheRadiationPillCountsDownItsResistanceFromWhenItIsTaken()
	{
		Play(Of(new Inventory_RadiationPill(), 2));
		// The 30 s wait shows that the countdown starts when the pill is taken, not when the world
		// starts.
		EngineHost.Run(30f);
		Click(0);
		GameObject countdown = GameObject.Find("RadResistText");
		// The pill gives 180 s of resistance, stored as an end time in Unix seconds; 10.5 s later
		// the text shows 169 seconds.
		Assert.InRange(GameMemory.GetInt(Id, "CurrentRadResistTimeEnd") - TimeFunctions.GetUnixTimestamp(), 179, 180);
		EngineHost.Run(10.5f);
		Assert.Equal("169 seconds", countdown.GetComponent<GUIText>().text);
		Assert.Equal(1, Slot(0).ItemAmount);
	}

	[Fact]
	public void AFireCooksAndAForgeSmeltsTheHeldItemOneAtATime()
	{
		Play(new Inventory_Firepit(), new Inventory_Forge(), Of(new Inventory_RawBeef(), 2), Of(new Inventory_IronOre(), 1));
		GameObject fire = null, forge = null;
		// Places the firepit and the forge from cells 0 and 1.
		for (int cell = 0; cell < 2; cell++)
		{
			Press(KeyCode.Alpha1 + cell);
			Click(0);
			EngineHost.Run(0.6f);
		}
		fire = GameObject.Find("Deployed_Firepit(Clone)");
		forge = GameObject.Find("Deployed_Forge(Clone)");
		Press(KeyCode.Alpha3);
		Reach(fire);
		Click(0);
		Assert.Equal(1, Slot(2).ItemAmount);
		Press(KeyCode.Alpha4);
		Reach(fire, false);
		Reach(fire);
		Click(0);
		// A fire that is already cooking refuses a second item.
		Assert.Contains("You are already using this.", Chat());
		Reach(fire, false);
		Reach(forge);
		Click(0);
		Assert.Equal("empty", Slot(3).ItemName);

		FillBag();
		// While the bag is full the cooked item is held back and not announced.
		EngineHost.Run(6.5f);
		Assert.DoesNotContain("Raw beef has been cooked.", Chat());
		InventoryItemFunctions.ChangeItemToNewFromCellNum(0, new Inventory_Empty());
		InventoryItemFunctions.ChangeItemToNewFromCellNum(1, new Inventory_Empty());
		// Freeing cells 0 and 1 lets the cooked beef arrive in cell 0 on the next step; the ingot
		// follows in cell 1 about 4 s later.
		EngineHost.Step();
		Assert.Equal("Cooked beef", Slot(0).ItemName);
		Assert.Equal(50, GameMemory.GetInt(Id, "CookingExp"));
		Assert.Contains("Raw beef has been cooked.", Chat());
		EngineHost.Run(4f);
		Assert.Equal("Iron ingot", Slot(1).ItemName);
		Assert.Equal(40, GameMemory.GetInt(Id, "SmeltingExp"));

		Press(KeyCode.Alpha2);
		Reach(forge, false);
		Reach(forge);
		Click(0);
		// Cell 1 now holds the iron ingot, which the forge does not accept.
		Assert.Contains("Nothing interesting happens.", Chat());
	}

	[Fact]
	public void ABowlFilledAtTheWaterBoilsOnAFireAndDrinkingAndEatingAreTold()
	{
		Play(new Inventory_SteelBowl(), new Inventory_WoodLogs(), new Inventory_Firepit(), new Inventory_SteelBowl(), new Inventory_CookedBeef());
		GameObject water = GameObject.FindWithTag("Water");
		Reach(water);
		Assert.Equal("Interact", Label("MainActionButton"));
		Click(0);
		Assert.Equal("Steel bowl of water", Slot(0).ItemName);
		Assert.Equal("You collected water.", Chat()[Chat().Count - 1]);
		// Using a bowl that is already full at the water only reports it.
		Click(0);
		Assert.Equal("This is already full.", Chat()[Chat().Count - 1]);
		Press(KeyCode.Alpha2);
		Click(0);
		// Logs cannot collect water, and the cell keeps its log.
		Assert.Equal("You must be wearing a bucket to use this.", Chat()[Chat().Count - 1]);
		Assert.Equal("Log", Slot(1).ItemName);
		Press(KeyCode.Alpha4);
		Click(0);
		Assert.Equal("Steel bowl of water", Slot(3).ItemName);
		Reach(water, false);

		// Uses the firepit in cell 2 to place it.
		Use(2);
		EngineHost.Run(0.6f);
		GameObject fire = GameObject.Find("Deployed_Firepit(Clone)");
		Press(KeyCode.Alpha1);
		Reach(fire);
		Click(0);
		Assert.Contains("You started to cook Steel bowl of water.", Chat());
		EngineHost.Run(3.1f);
		Assert.Contains("Steel bowl of water has been cooked.", Chat());
		Assert.Equal(1, Count(new Inventory_SteelBowl()));
		// Boiling gives back an empty bowl, with at most one potassium or iodine besides it.
		Assert.InRange(Count(new Inventory_Potassium()) + Count(new Inventory_Iodine()), 0, 1);
		Reach(fire, false);

		Use(3);
		Assert.Equal("You consumed water.", Chat()[Chat().Count - 1]);
		Use(4);
		Assert.Equal("You ate Cooked beef.", Chat()[Chat().Count - 1]);
	}

	[Fact]
	public void BrewsGiveTheirEffects()
	{
		Play(new Inventory_EnergyBrew(), new Inventory_RadiationBrew(), new Inventory_TemperatureResistBrew(), new Inventory_MemoryBrew(), new Inventory_SpeedBrew());
		PlayerFunctions.SetPlayerStamina(20);
		PlayerFunctions.SetPlayerRadiation(50);
		Use(0);
		// The energy brew adds 50 stamina and is used up.
		Assert.Equal(70, PlayerFunctions.GetPlayerStamina());
		Assert.Equal("empty", Slot(0).ItemName);
		Use(1);
		// The radiation brew moves radiation from 50 to 90.
		Assert.Equal(90, PlayerFunctions.GetPlayerRadiation());
		Use(2);
		// Temperature resistance lasts 600 s from the use.
		Assert.InRange(GameObject.Find("_PlayerManager").GetComponent<Player>().isResistantToTemperatureTime - Time.time, 599.9f, 600f);

		Vector3 here = Body.transform.position;
		Use(3);
		Assert.Equal(1, GameMemory.GetInt(Id, "OverrideSpawnLocation"));
		// The memory brew saves the current x and z as the respawn point.
		Assert.Equal(here.x, GameMemory.GetFloat(Id, "OverridedSpawnPosX"));
		Assert.Equal(here.z, GameMemory.GetFloat(Id, "OverridedSpawnPosZ"));
		Assert.Contains("You will now respawn here on death.", Chat());

		Use(4);
		EngineHost.Run(1f);
		float z = Body.transform.position.z;
		EngineHost.SetAxis("Vertical", 1f);
		EngineHost.Run(1f);
		// The speed brew raises the speed to about 9 units a second; after it wears off within 180
		// s the speed is back to about 6.
		Assert.InRange(Body.transform.position.z - z, 8.8f, 9.2f);
		EngineHost.SetAxis("Vertical", 0f);
		EngineHost.Run(180f, 0.25f);
		Assert.Contains("Your speed brew has worn off.", Chat());
		z = Body.transform.position.z;
		EngineHost.SetAxis("Vertical", 1f);
		EngineHost.Run(1f);
		Assert.InRange(Body.transform.position.z - z, 5.8f, 6.2f);
	}

	[Fact]
	public void StrengthDoublesTheHitsOnAMob()
	{
		Play(new Inventory_StrengthBrew(), new Inventory_StoneHatchet());
		Use(0);
		Transform body = Body.transform;
		GameObject wolf = (GameObject)Object.Instantiate(Resources.Load("Prefabs/SpawnableMobs/Spawnable_Wolf", typeof(GameObject)), body.position + body.forward * 2f, Quaternion.identity);
		Reach(wolf);
		Use(1);
		// Strength doubles the hatchet's 12 damage, so the wolf drops from 60 to 36.
		Assert.Equal(60 - 2 * 12, wolf.GetComponent<MobHealth>().mobHealth);
		Assert.Equal(35, GameMemory.GetInt(Id, "HuntingExp"));
	}
}
