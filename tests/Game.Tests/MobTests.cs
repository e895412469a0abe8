/*
 * Drives wolf encounters through the engine host and checks combat, auto-attack, looting, roaming
 * and respawning against fixed numbers. The helpers move the scene's one spawner relative to the
 * player's body. A short run then lets it spawn a wolf, and Kill puts auto-attack on around a
 * reach and a wait. Where spawning, roaming or bites depend on chance, the tests seed Random, so
 * the asserted ranges hold only for that seed and the engine's timing. The auto-attack setting is
 * stored under an empty game id, so Kill switches it back off once the wolf is dead.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>W-J13 fight a mob; W-J14 loot a dead mob.</summary>
public class MobTests : WorldTest
{
	/// <summary>A long wait in frames and physics steps of 0.5 s.</summary>
	internal static void Wait(float seconds)
	{
		// The larger physics step lets waits of tens of seconds take far fewer steps. Putting the
		// step back to 0.02 s afterward keeps later short runs at their usual step.
		Time.fixedDeltaTime = 0.5f;
		EngineHost.Run(seconds, 0.5f);
		Time.fixedDeltaTime = 0.02f;
	}

	/// <summary>The wolf spawner, moved to offset from the player's body (the spawn check comes once a player exists).</summary>
	static MobSpawner Spawner(Vector3 offset)
	{
		MobSpawner spawner = GameObject.Find("MobSpawner").GetComponent<MobSpawner>();
		// The spawner's distance from the body decides whether it spawns at all: at 400 units the
		// first test gets no mob, while at 40 or 60 units a wolf appears.
		spawner.transform.position = Body.transform.position + offset;
		return spawner;
	}

	/// <summary>A wolf spawned offset from the player.</summary>
	static GameObject Wolf(Vector3 offset)
	{
		MobSpawner spawner = Spawner(offset);
		// A tenth of a second is enough for the spawn check at the offsets the tests use; the
		// caller gets currentSpawnedMob, which is null if nothing spawned.
		EngineHost.Run(0.1f);
		return spawner.currentSpawnedMob;
	}

	/// <summary>
	/// Auto-attack is on only for the six seconds in reach. The hatchet hits for 12, so five hits
	/// take a fresh wolf's 60 health to zero. Switching it off afterwards keeps later clicks on the
	/// body from striking it.
	/// </summary>
	static void Kill(GameObject wolf)
	{
		GameMemory.Set("", "AutoAttackSetting", "On");
		Reach(wolf);
		EngineHost.Run(6f);
		GameMemory.Set("", "AutoAttackSetting", "Off");
	}

	[Fact]
	public void AWolfComesNearRoamsBitesTakesHitsOnTheBarDiesAndAnotherComesLater()
	{
		// Seed 3 fixes where the wolf spawns and roams, so the distance and bite-damage ranges
		// below stay stable.
		Random.InitState(3);
		Play(new Inventory_StoneHatchet());
		MobSpawner spawner = Spawner(new Vector3(400f, 0f, 0f));
		EngineHost.Run(1f);
		Assert.Null(spawner.currentSpawnedMob);

		Spawner(new Vector3(60f, 0f, 0f));
		// The long wait covers the spawn and the start of roaming; the wolf is parented to the
		// spawner and stays within 28 units of it.
		Wait(25f);
		GameObject wolf = spawner.currentSpawnedMob;
		Assert.Equal(spawner.transform, wolf.transform.parent);
		Assert.Equal(MobBrain.MobStates.Roaming, wolf.GetComponent<MobBrain>().CurrentState);
		Assert.InRange(Vector3.Distance(wolf.transform.position, spawner.transform.position), 1f, 28f);

		// Ten units away is inside the wolf's chase range, so within half a second it chases. Two
		// more seconds bring it close enough to bite, costing the player 6 to 12 health.
		Body.transform.position = wolf.transform.position + new Vector3(10f, 0f, 0f);
		EngineHost.Run(0.5f);
		Assert.Equal(MobBrain.MobStates.Chasing, wolf.GetComponent<MobBrain>().CurrentState);
		EngineHost.Run(2f);
		Assert.Equal("attack", wolf.GetComponent<Animation>().clipPlaying);
		Assert.InRange(PlayerFunctions.GetPlayerHealth(), 88, 94);

		Reach(wolf);
		Click(0);
		// One hatchet hit takes 12 from 60, leaving 48; that is 80 % on the enemy bar and earns 35
		// hunting experience.
		Assert.Equal(48, wolf.GetComponent<MobHealth>().mobHealth);
		Assert.Equal("Health: 80%", GameObject.Find("EnemyStatTextHealth").GetComponent<GUIText>().text);
		Assert.True(GameObject.Find("EnemyStatUI").GetComponent<TopPanelEnemyEffect>().isVisible);
		Assert.Equal(35, GameMemory.GetInt(Id, "HuntingExp"));
		// Four more clicks 1.1 s apart make five hits of 12, exactly the wolf's 60 health.
		for (int i = 0; i < 4; i++)
		{
			EngineHost.Run(1.1f);
			Click(0);
		}
		Assert.True(wolf.GetComponent<MobBrain>().IsDead);
		Assert.Equal("Interactive", wolf.tag);
		Assert.Equal("Health: 0%", GameObject.Find("EnemyStatTextHealth").GetComponent<GUIText>().text);
		// Six seconds after the death the enemy bar is hidden again.
		EngineHost.Run(6f);
		Assert.False(GameObject.Find("EnemyStatUI").GetComponent<TopPanelEnemyEffect>().isVisible);

		// The body lingers past 110 s and is gone by 120 s, by which time the spawner holds a new,
		// living wolf. The null check uses Unity's equality, which is true for a destroyed object.
		Wait(110f);
		Assert.Equal(wolf, spawner.currentSpawnedMob);
		Wait(10f);
		Assert.True(wolf == null);
		Assert.NotNull(spawner.currentSpawnedMob);
		Assert.False(spawner.currentSpawnedMob.GetComponent<MobBrain>().IsDead);
	}

	[Fact]
	public void ArmourBlocksAtItsChanceADefenseBrewStopsBitesAndItsEndIsToldOnce()
	{
		Play(new Inventory_DefenseBrew());
		Player player = GameObject.Find("_PlayerManager").GetComponent<Player>();
		// An armour bonus of 100 blocks every bite, so health stays at 100 although the attack
		// clip plays.
		player.ArmorBonus = 100;
		GameObject wolf = Wolf(new Vector3(2f, 0f, 0f));
		EngineHost.Run(4f);
		Assert.Equal("attack", wolf.GetComponent<Animation>().clipPlaying);
		Assert.Equal(100, PlayerFunctions.GetPlayerHealth());

		player.ArmorBonus = 0;
		// With armour gone, the click uses the defense brew. Through the next 50 s bites still do
		// no damage and the wear-off line has not appeared.
		Click(0);
		Wait(50f);
		Assert.Equal(100, PlayerFunctions.GetPlayerHealth());
		Assert.DoesNotContain("Your defense brew has worn off.", Chat());

		// Fourteen seconds later the brew has run out: bites land again and the wear-off line has
		// been posted exactly once.
		EngineHost.Run(14f);
		Assert.True(PlayerFunctions.GetPlayerHealth() < 100);
		Assert.Single(Chat().FindAll(line => line == "Your defense brew has worn off."));
	}

	[Fact]
	public void AutoAttackStrikesAWolfInReachUntilItDiesOnlyWhenSwitchedOn()
	{
		Play(new Inventory_StoneHatchet());
		GameObject wolf = Wolf(new Vector3(40f, 0f, 0f));
		Reach(wolf);
		// With auto-attack still off, two seconds in reach strike nothing and health stays 60.
		EngineHost.Run(2f);
		Assert.Equal(60, wolf.GetComponent<MobHealth>().mobHealth);

		// Leaving reach and entering it again with auto-attack on strikes at once (48). Two more
		// hits in the next 2.5 s bring it to 24.
		Reach(wolf, false);
		GameMemory.Set("", "AutoAttackSetting", "On");
		Reach(wolf);
		Assert.Equal(48, wolf.GetComponent<MobHealth>().mobHealth);
		EngineHost.Run(2.5f);
		Assert.Equal(24, wolf.GetComponent<MobHealth>().mobHealth);
		EngineHost.Run(3f);
		Assert.True(wolf.GetComponent<MobBrain>().IsDead);
		// After the death, more time in reach adds no experience; the five hits gave 175, i.e. 35
		// per hit.
		int exp = GameMemory.GetInt(Id, "HuntingExp");
		EngineHost.Run(3f);
		Assert.Equal(exp, GameMemory.GetInt(Id, "HuntingExp"));
		Assert.Equal(175, exp);
	}

	[Fact]
	public void AutoAttackPressesTheMainActionEveryHalfSecondWhileTheWolfStaysInReachThoughARockLeaves()
	{
		// A strawberry is eaten in 0.75 s, so of the presses every half second each second one eats.
		Play(Of(new Inventory_Strawberry(), 20));
		GameObject wolf = Wolf(new Vector3(40f, 0f, 0f)), rock = GameObject.Find("Rock");
		GameMemory.Set("", "AutoAttackSetting", "On");
		// Entering reach presses at once and eats a strawberry (20 to 19); 2.5 s later two more
		// are eaten.
		Reach(wolf);
		Assert.Equal(19, Slot(0).ItemAmount);
		EngineHost.Run(2.5f);
		Assert.Equal(17, Slot(0).ItemAmount);

		// Reaching the rock and leaving it does not stop the presses, because the wolf is still in
		// reach: one more strawberry goes within a second.
		Reach(rock);
		Reach(rock, false);
		EngineHost.Run(1f);
		Assert.Equal(16, Slot(0).ItemAmount);
		// Once the wolf leaves reach, the presses stop and the count stays at 16.
		Reach(wolf, false);
		EngineHost.Run(2f);
		Assert.Equal(16, Slot(0).ItemAmount);
	}

	[Fact]
	public void ADeadWolfGivesItsSkinThenItsBonesIntoTheBagAndIsThenSpent()
	{
		Play(new Inventory_StoneHatchet());
		GameObject wolf = Wolf(new Vector3(40f, 0f, 0f));
		Kill(wolf);
		Reach(wolf);
		// A dead wolf in reach turns the main action into Interact.
		Assert.Equal("Interact", Label("MainActionButton"));

		// Each click takes the next loot entry in order: the skin, then both bone shards. They go
		// into bag slots 1 and 2, after the hatchet in slot 0.
		Click(0);
		Assert.Equal("You got 1 Wolf skin.", Chat()[Chat().Count - 1]);
		Click(0);
		Assert.Equal("You got 2 Bone shards.", Chat()[Chat().Count - 1]);
		List<Inventory_Item> bag = InventoryItemFunctions.GetInventoryItems();
		Assert.Equal("Wolf skin", bag[1].ItemName);
		Assert.Equal("Bone shard", bag[2].ItemName);
		Assert.Equal(2, bag[2].ItemAmount);
		// The emptied body is retagged InactiveResource, and the player's hit collider drops it as
		// its current object.
		Assert.Equal("InactiveResource", wolf.tag);
		Assert.Null(GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().currentCollidingObject);
	}

	[Fact]
	public void LootNeedsItsToolTheMobDeadAndRoomInTheBagAndAnEmptyBodyHasNothing()
	{
		// Hatchets fill all 16 slots except a shovel in slot 1, so no slot is free for loot.
		Inventory_Item[] full = new Inventory_Item[16];
		for (int i = 0; i < 16; i++)
			full[i] = new Inventory_StoneHatchet();
		full[1] = new Inventory_WoodenShovel();
		Play(full);
		MobSpawner spawner = Spawner(new Vector3(40f, 0f, 0f));
		// The list is set before the spawn run, so the spawned wolf carries this one entry; the
		// test treats its fields as item, amount and needed tool.
		spawner.LootsToDrop = new List<string> { "Animal hide;1;Shovel" };
		EngineHost.Run(0.1f);
		GameObject wolf = spawner.currentSpawnedMob;
		PlayerHitColliderInteractionController reach = GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>();
		Reach(wolf);
		// With the shovel selected, activating a living wolf posts no chat line.
		Press(KeyCode.Alpha2);
		int lines = Chat().Count;
		reach.ActivateObject();
		Assert.Equal(lines, Chat().Count);

		Press(KeyCode.Alpha1);
		// The kill uses the hatchet in slot 1, and looting with it selected asks for a tool.
		Kill(wolf);
		Reach(wolf);
		Click(0);
		Assert.Equal("You need a tool to use this.", Chat()[Chat().Count - 1]);

		// With the shovel selected, the full bag refuses the hide, and the single entry stays on
		// the body.
		Press(KeyCode.Alpha2);
		Click(0);
		Assert.Equal("You have no empty slots in inventory to take this item.", Chat()[Chat().Count - 1]);
		Assert.Single(wolf.GetComponent<MobLoot>().ItemsAndAmounts);

		List<Inventory_Item> bag = InventoryItemFunctions.GetInventoryItems();
		// Freeing slot 5 makes room, and the next click puts the hide there.
		bag[5] = new Inventory_Empty();
		InventoryItemFunctions.SetInventoryItems(bag);
		Click(0);
		Assert.Equal("Animal hide", InventoryItemFunctions.GetInventoryItems()[5].ItemName);

		// Clearing the spawner's list before ManualSpawnMob gives a wolf with no loot, whose body
		// only reports that nothing is there.
		spawner.LootsToDrop.Clear();
		wolf = spawner.ManualSpawnMob();
		Press(KeyCode.Alpha1);
		Kill(wolf);
		Reach(wolf);
		Click(0);
		Assert.Equal("There is nothing here.", Chat()[Chat().Count - 1]);
	}

	[Fact]
	public void AWallFarAheadDoesNotHoldARoamingWolfsTurns()
	{
		Random.InitState(3);
		Play();
		GameObject wolf = Wolf(new Vector3(40f, 0f, 0f));
		MobRoam roam = wolf.GetComponent<MobRoam>();
		// Roaming is restarted around the wolf's current position with 100 as the second argument.
		roam.StartRoaming(wolf.transform.position, 100f);
		GameObject wall = new GameObject("Wall");
		// The wall stands 30 units straight ahead, 40 wide and raised 1.25 units. After a forced
		// turn the heading must still change within 3.5 s, so a wall that far away does not hold
		// the wolf's turning.
		wall.transform.position = wolf.transform.position + wolf.transform.forward * 30f + new Vector3(0f, 1.25f, 0f);
		wall.AddComponent<Collider>().size = new Vector3(40f, 10f, 1f);
		roam.TurnLeftOrRight();
		Quaternion heading = wolf.transform.rotation;
		EngineHost.Run(3.5f);
		Assert.NotEqual(heading, wolf.transform.rotation);
	}

	[Fact]
	public void AWolfIsHitAndDiesInAWorldWithoutTheEnemyBar()
	{
		Play(new Inventory_StoneHatchet());
		// Destroying the enemy bar first shows that hits and death do not need that object.
		Object.Destroy(GameObject.Find("EnemyStatUI"));
		GameObject wolf = Wolf(new Vector3(40f, 0f, 0f));
		Kill(wolf);
		Assert.True(wolf.GetComponent<MobBrain>().IsDead);
	}
}
