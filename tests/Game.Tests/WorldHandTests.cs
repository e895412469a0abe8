/*
 * Exercises what the player does with the hand in the world: the held item and the action labels,
 * highlighting objects in reach, taking or destroying placed objects, gathering with tools,
 * placing and saving pieces, and knocking a building piece down. Play starts the world with the
 * given items in the first hot-bar cells. Press, Click(0) for the main action and Click(1) for the
 * secondary action drive input. Reach brings an object into reach, or takes it out of reach when
 * passed false. Slot, Label, Chat and GameMemory read the results back. Deploy chains selecting,
 * clicking and waiting, so the later facts can place their objects in one call each.
 */
using UnityEngine;
using Xunit;

/// <summary>W-J9 hold, W-J10 select and interact, W-J11 take or destroy, W-J12 hit with a tool, W-J19 deploy, W-J21 knock down.</summary>
public class WorldHandTests : WorldTest
{
	/// <summary>Holds the item of the hot-bar cell (key cell + 1) and places it with the main action.</summary>
	static GameObject Deploy(int cell)
	{
		// Read before placing, because placing empties the cell.
		string name = Slot(cell).ItemName;
		// Relies on the Alpha keys being consecutive: cell 0 gives Alpha1, cell 3 gives Alpha4.
		Press(KeyCode.Alpha1 + cell);
		Click(0);
		// Lets the placement finish before the object is looked up.
		EngineHost.Run(0.6f);
		// The boat is found by its fixed name "Boatx"; every other placed item is named
		// "Deployed_" plus the item name plus "(Clone)".
		return name == "Wooden boat" ? GameObject.Find("Boatx") : GameObject.Find("Deployed_" + name + "(Clone)");
	}

	[Fact]
	public void TheChosenItemIsInHandAndNamesTheActions()
	{
		// Cell 0 is selected at start, so the hatchet is in hand at once.
		Play(new Inventory_StoneHatchet(), new Inventory_Strawberry(), new Inventory_SteelBowlWater(), new Inventory_WoodenChest());
		Transform holder = Body.transform.Find("WeaponHolder");
		Assert.True(holder.Find("WORN_Stone Hatchet").gameObject.activeSelf);
		Assert.Equal("Use", Label("MainActionButton"));
		Assert.Equal("Stone Hatchet", GameObject.Find("MainSelectedItemNameText").GetComponent<GUIText>().text);

		Press(KeyCode.Alpha2);
		Assert.False(holder.Find("WORN_Stone Hatchet").gameObject.activeSelf);
		// Cells are counted from zero, so Alpha2 stores 1.
		Assert.Equal(1, GameMemory.GetInt(Id, "SelectedConstantInventoryCellNum"));
		Assert.Equal("Eat", Label("MainActionButton"));
		Press(KeyCode.Alpha3);
		Assert.Equal("Drink", Label("MainActionButton"));
		Press(KeyCode.Alpha4);
		Assert.Equal("Deploy", Label("MainActionButton"));
		// A chest has no secondary action, so that label is empty.
		Assert.Equal("", Label("SecondaryActionButton"));
		// Only four items were given, so cell 4 is empty and the bare hand offers Punch and Kick
		// with no item name.
		Press(KeyCode.Alpha5);
		Assert.Equal("Punch", Label("MainActionButton"));
		Assert.Equal("Kick", Label("SecondaryActionButton"));
		Assert.Equal("", GameObject.Find("MainSelectedItemNameText").GetComponent<GUIText>().text);
	}

	[Fact]
	public void AnObjectInReachIsHighlightedAndTheButtonsInteractWithIt()
	{
		Play(new Inventory_WoodenChest(), new Inventory_Firepit(), Of(new Inventory_RawBeef(), 2));
		GameObject chest = Deploy(0);
		GameObject fire = Deploy(1);
		// Raw beef cannot be used on its own, so holding it still shows Punch.
		Press(KeyCode.Alpha3);
		Assert.Equal("Punch", Label("MainActionButton"));

		Reach(chest);
		Assert.NotEqual(Color.white, chest.GetComponent<Renderer>().material.color);
		Assert.Equal("Interact", Label("MainActionButton"));
		Assert.Equal("Take", Label("SecondaryActionButton"));
		Click(0);
		// Interacting with a chest opens its inventory: the current inventory id becomes the
		// chest's myID and the left panel shows "Inventory".
		Assert.Equal(chest.GetComponent<DeploySaving>().myID, GameMemory.GetInt(Id, "CurrentInventoryID"));
		Assert.Equal("Inventory", GameObject.Find("_Manager").GetComponent<MainMenuManager>().LeftPanelString);
		// Closes the window through the Back action so later input goes to the world again.
		GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("", "", "Back", "");

		Reach(chest, false);
		Assert.Equal(Color.white, chest.GetComponent<Renderer>().material.color);
		Assert.Equal("Punch", Label("MainActionButton"));
		Reach(fire);
		Assert.Equal("Destroy", Label("SecondaryActionButton"));
		// Interacting with the fire while holding beef uses one of the two pieces and starts
		// cooking it.
		Click(0);
		Assert.Equal(1, Slot(2).ItemAmount);
		Assert.Contains("You started to cook Raw beef.", Chat());
		Reach(fire, false);
		Assert.Equal("Punch", Label("MainActionButton"));
	}

	[Fact]
	public void TheObjectInReachStaysSelectedWhenAnotherOfItsNameLeavesAndIsTakenByAPartOfIt()
	{
		Play(new Inventory_WoodenChest(), new Inventory_WoodenChest());
		GameObject chest = Deploy(0), other = null;
		Deploy(1);
		// Finds the other chest, which has the same name but is a different object.
		foreach (GameObject go in EngineHost.Objects)
			if (go.name == chest.name && go != chest)
				other = go;
		Reach(other);
		Reach(chest);
		// When the other chest leaves reach, the chest reached after it stays selected.
		Reach(other, false);
		Assert.NotEqual(Color.white, chest.GetComponent<Renderer>().material.color);
		Assert.Equal("Take", Label("SecondaryActionButton"));

		// A tagged child with a collider stands for a part of the chest; reaching it and using the
		// secondary action takes the whole parent chest.
		GameObject lid = new GameObject("Lid");
		lid.tag = "Interactive";
		lid.AddComponent<Collider>();
		lid.transform.parent = chest.transform;
		Reach(chest, false);
		Reach(lid);
		Click(1);
		Assert.True(chest == null);
		Assert.Equal("Wooden chest", Slot(0).ItemName);
		Assert.Equal("", GameMemory.GetString(Id, "Deployed_1"));
		Assert.Equal("Punch", Label("MainActionButton"));
	}

	[Fact]
	public void TheSecondaryActionTakesOrDestroysAPlacedObjectUnlessItIsInUseOrTheBagIsFull()
	{
		Play(new Inventory_WoodenChest(), new Inventory_Firepit(), new Inventory_Forge(), new Inventory_WoodenBoat(), Of(new Inventory_RawBeef(), 2), Of(new Inventory_IronOre(), 1));
		// Placed in this order, they are saved under Deployed_1 to Deployed_4.
		GameObject chest = Deploy(0), fire = Deploy(1), forge = Deploy(2), boat = Deploy(3);
		Press(KeyCode.Alpha5);

		// The chest's stored inventory is replaced with a record it treats as holding items, then
		// with "0,0", which it treats as empty.
		GameMemory.Set(Id, "ItemInventory " + chest.GetComponent<Item_Crate>().CrateID, "11;3;0,0");
		Reach(chest);
		Click(1);
		Assert.Contains("Cannot take this item whilst it is holding items.", Chat());
		GameMemory.Set(Id, "ItemInventory " + chest.GetComponent<Item_Crate>().CrateID, "0,0");
		Reach(chest, false);
		// Leaving and reaching again refreshes the selection before the second try.
		Reach(chest);
		Click(1);
		Assert.True(chest == null);
		Assert.Equal("", GameMemory.GetString(Id, "Deployed_1"));
		Assert.Equal("Wooden chest", Slot(0).ItemName);
		Assert.Equal("Punch", Label("MainActionButton"));

		Reach(fire);
		Click(0);
		Click(1);
		Assert.Contains("Cannot destroy this whilst cooking.", Chat());
		Assert.True(fire != null);
		// Long enough for the cooking to finish, after which the fire may be destroyed.
		EngineHost.Run(6.5f);
		Reach(fire, false);
		Reach(fire);
		Click(1);
		Assert.True(fire == null);
		Assert.Equal("", GameMemory.GetString(Id, "Deployed_2"));
		// Destroying a firepit returns nothing, unlike taking a chest.
		Assert.Equal(0, InventoryItemFunctions.GetTotalItemAmountInInventory(new Inventory_Firepit()));
		// A "Campfire" object is left behind and can be removed with the secondary action as well.
		GameObject campfire = GameObject.Find("Campfire");
		Reach(campfire);
		Click(1);
		Assert.True(campfire == null);

		// Cell 5 holds the iron ore; using it at the forge starts smelting, which blocks taking
		// the forge.
		Press(KeyCode.Alpha6);
		Reach(forge);
		Click(0);
		Click(1);
		Assert.Contains("Cannot take this while being using.", Chat());
		Reach(forge, false);

		// While the player is in the boat the take is refused and the boat stays.
		boat.GetComponent<BoatControllerInteract>().CurrentlyInBoat = true;
		Reach(boat);
		Click(1);
		Assert.True(boat != null);
		Reach(boat, false);
		boat.GetComponent<BoatControllerInteract>().CurrentlyInBoat = false;
		// With a full bag the boat stays, and so does its saved record.
		FillBag();
		Reach(boat);
		Click(1);
		Assert.Contains("You have no empty slots in inventory to take this item.", Chat());
		Assert.True(boat != null);
		Assert.NotEqual("", GameMemory.GetString(Id, "Deployed_4"));
	}

	[Fact]
	public void ToolsGatherOnlyWhatTheyAreMadeForCostStaminaWearAndBreak()
	{
		Inventory_Item worn = new Inventory_StoneHatchet();
		// Each chop that yields a log costs the hatchet 10 health, so 20 lasts exactly two logs
		// before the cell empties.
		worn.CurrentHealth = 20;
		Play(worn, new Inventory_StonePickaxe(), new Inventory_WoodenShovel());
		GameObject tree = GameObject.Find("Tree"), rock = GameObject.Find("Rock");
		Reach(rock);
		// A hatchet gathers nothing from rock.
		Click(0);
		Assert.Equal("empty", Slot(3).ItemName);
		// Each one-second wait lets the previous swing end before the next click.
		EngineHost.Run(1f);

		Reach(tree);
		Click(0);
		Assert.Equal(1f, Body.GetComponent<Animator>().GetFloat("AttackingSword"));
		Click(0);
		Assert.Equal("Log", Slot(3).ItemName);
		Assert.Equal(1, Slot(3).ItemAmount);
		Assert.Equal(10, Slot(0).CurrentHealth);
		Assert.Equal(70, PlayerFunctions.GetPlayerStamina());
		// Each log gives 35 lumbering experience.
		Assert.Equal(35, GameMemory.GetInt(Id, "LumberingExp"));
		Assert.Contains("You got 1 Log.", Chat());
		EngineHost.Run(1f);
		Assert.Equal(0f, Body.GetComponent<Animator>().GetFloat("AttackingSword"));
		Click(0);
		Assert.Equal(2, Slot(3).ItemAmount);
		Assert.Equal("empty", Slot(0).ItemName);
		EngineHost.Run(1f);

		Press(KeyCode.Alpha2);
		Reach(tree, false);
		Reach(rock);
		int stamina = PlayerFunctions.GetPlayerStamina();
		Click(0);
		Assert.Equal("Stone", Slot(0).ItemName);
		// A pickaxe swing costs 15 stamina, and stone fills the first empty cell, which is cell 0
		// now that the hatchet has broken.
		Assert.Equal(stamina - 15, PlayerFunctions.GetPlayerStamina());
		Assert.Equal(35, GameMemory.GetInt(Id, "MiningExp"));
		EngineHost.Run(1f);

		Press(KeyCode.Alpha3);
		Reach(rock, false);
		// The shovel digs with nothing in reach, and this field sets what it yields; digging adds
		// 35 mining experience, giving 70.
		GameObject.Find("_WorldManager").GetComponent<WorldManager>().ItemToCollectWhenDigging = "Sand";
		Click(0);
		Assert.Equal("Sand", Slot(4).ItemName);
		Assert.Equal(70, GameMemory.GetInt(Id, "MiningExp"));
	}

	[Fact]
	public void PlacedPiecesAreSavedAndStandAgainAfterARestartInTheirSceneTheBoatInEvery()
	{
		Play(new Inventory_WoodenChest(), new Inventory_Firepit(), new Inventory_WoodenFoundation(), new Inventory_WoodenBoat(), new Inventory_WoodenDoor());
		// Turning before placing gives the saved pieces a yaw other than zero to check after the
		// restart.
		EngineHost.SetAxis("Mouse X", 1f);
		EngineHost.Run(0.5f);
		EngineHost.SetAxis("Mouse X", 0f);
		EngineHost.Run(1f);
		float yaw = Body.transform.eulerAngles.y;
		// Pieces are placed 3 units straight ahead of the body.
		Vector3 front = Body.transform.position + Body.transform.forward * 3f;
		GameObject chest = Deploy(0);
		Assert.Equal(front, chest.transform.position);
		Assert.Equal("empty", Slot(0).ItemName);
		Assert.Equal("Punch", Label("MainActionButton"));
		Deploy(1);
		Deploy(2);
		Deploy(3);
		Assert.NotNull(Deploy(4));
		Assert.Equal("empty", Slot(4).ItemName);
		// A saved record starts with the item name and its number and ends with the scene name,
		// with "*" between them.
		Assert.StartsWith("Wooden chest*1*", GameMemory.GetString(Id, "Deployed_1"));
		Assert.EndsWith("*MainWorld", GameMemory.GetString(Id, "Deployed_3"));
		Assert.StartsWith("Wooden door*5*", GameMemory.GetString(Id, "Deployed_5"));
		Assert.Equal(5, GameMemory.GetInt(Id, "MaxNumberItemsDeployed"));
		// Moving the firepit and the boat to CaveWorld shows that only the boat is rebuilt in a
		// scene other than its own.
		GameMemory.Set(Id, "Deployed_2", GameMemory.GetString(Id, "Deployed_2").Replace("*MainWorld", "*CaveWorld"));
		GameMemory.Set(Id, "Deployed_4", GameMemory.GetString(Id, "Deployed_4").Replace("*MainWorld", "*CaveWorld"));
		// Written out before Restart so that the reload reads these records.
		GameMemory.SyncStorage();

		Restart();
		EngineHost.LoadLevel("MainWorld");
		// One step lets the loaded level rebuild its placed pieces.
		EngineHost.Step();
		Assert.Equal(front, GameObject.Find("Deployed_Wooden chest(Clone)").transform.position);
		Assert.Equal(yaw, GameObject.Find("Deployed_Wooden chest(Clone)").transform.eulerAngles.y, 1);
		Assert.Equal(1, GameObject.Find("Deployed_Wooden chest(Clone)").GetComponent<Item_Crate>().CrateID);
		Assert.NotNull(GameObject.Find("Deployed_Wooden foundation(Clone)"));
		Assert.NotNull(GameObject.Find("Deployed_Wooden door(Clone)"));
		Assert.Null(GameObject.Find("Deployed_Firepit(Clone)"));
		Assert.NotNull(GameObject.Find("Boatx"));
	}

	[Fact]
	public void FiveHitsInTwentySecondsKnockABuildingPieceDownForTwoLogs()
	{
		Play(new Inventory_WoodenFoundation(), new Inventory_StoneHatchet());
		GameObject piece = Deploy(0);
		Press(KeyCode.Alpha2);
		// A single forward step brings the piece into reach of the hatchet.
		EngineHost.SetAxis("Vertical", 1f);
		EngineHost.Step();
		EngineHost.SetAxis("Vertical", 0f);
		for (int i = 0; i < 4; i++)
		{
			Click(0);
			EngineHost.Run(1f);
		}
		// The four early hits fall outside the 20 s window, so the next four alone do not knock
		// the piece down.
		EngineHost.Run(20f);
		for (int i = 0; i < 4; i++)
		{
			Click(0);
			EngineHost.Run(1f);
		}
		Assert.True(piece != null);
		Click(0);
		// One step lets the destroyed piece disappear before it is checked.
		EngineHost.Step();
		Assert.True(piece == null);
		Assert.Equal("", GameMemory.GetString(Id, "Deployed_1"));
		Assert.Equal("Log", Slot(0).ItemName);
		Assert.Equal(2, Slot(0).ItemAmount);
		Assert.Contains("You got 2 Log", Chat());
	}
}
