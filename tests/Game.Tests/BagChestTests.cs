/*
 * Tests a deployed wooden chest through the player's clicks. The chest is written into the prefs,
 * the game starts, the player walks up and clicks it, and then the bag cells (LeftSidePanel) and
 * chest cells (RightSidePanel) are clicked and their details buttons used. ChestSlot reads the
 * chest's store directly, so the asserts check both the stored contents and, through Shows, what
 * the panel draws. One test syncs storage, restarts and reloads the level to prove the contents
 * survive. The last checks that a timed resave writes the items back into the chest's deployed
 * record.
 */
using UnityEngine;
using Xunit;

/// <summary>U-J14 and W-J20 a chest: open it with the bag, store, take and move, saved with the chest.</summary>
public class BagChestTests : BagTest
{
	/// <summary>A saved male player's game with a chest holding items deployed in front of him, opened as he reaches it and presses the action button.</summary>
	void OpenChest(string chestItems, params Inventory_Item[] bag)
	{
		// The keys end with the player's Id and are written before Play. One deployed item is
		// declared so that the Deployed_1 record is read.
		PlayerPrefs.SetString("CurrentGender " + Id, "male");
		PlayerPrefs.SetInt("MaxNumberItemsDeployed " + Id, 1);
		// The record is split on '*'. Its fifth field carries the chest contents after the
		// '1~Wooden chest~' prefix, which is the same field the last test reads back.
		PlayerPrefs.SetString("Deployed_1 " + Id, "Wooden chest*1*0,255,3*(0, 0, 0, 1)*1~Wooden chest~" + chestItems + "*MainWorld");
		Play(bag);
		Interact();
	}

	static void Interact()
	{
		// One frame runs between reaching the chest and the left click, which is made with the
		// mouse at the origin.
		Reach(GameObject.Find("Deployed_Wooden chest(Clone)"));
		EngineHost.Step();
		EngineHost.SetMousePosition(Vector3.zero);
		Click(0);
	}

	static void ChestCell(int n)
	{
		ClickOn("RightSidePanel/Cell " + n);
	}

	static string ChestSlot(int n)
	{
		// Store 1 is the chest. The same number prefixes its record and names its 'ItemInventory
		// 1' key, while the bag's Slot calls GetInventoryItems with no argument.
		Inventory_Item item = InventoryItemFunctions.GetInventoryItems(1)[n];
		return item.ItemName + " " + item.ItemAmount;
	}

	[Fact]
	public void TheChestOpensBesideTheBagStoresTakesAndMovesAndKeepsItsItemsAfterARestart()
	{
		// The chest's first slots hold 4 stones, a male shirt, 2 logs, an empty slot and a female
		// jacket. The bag holds 5 logs and a stone hatchet.
		OpenChest(Slots(16, Of(new Inventory_Stone(), 4), new Inventory_MaleShirt1(), Of(new Inventory_WoodLogs(), 2), new Inventory_Empty(), new Inventory_FemaleJacket()), Of(new Inventory_WoodLogs(), 5), new Inventory_StoneHatchet());
		Assert.Equal("Inventory", Windows.LeftPanelString);
		Assert.Equal("ItemInventory", Windows.RightPanelString);
		Assert.Equal("4", Shows("ItemInventory_CellText0"));

		// Storing the 5 logs merges them into the chest's 2 logs in slot 2 (5 + 2 = 7) rather than
		// using empty slot 3, and the bag cell is left 'empty 1'.
		Cell(0);
		Assert.Equal(new[] { "Drop", "Store" }, Buttons());
		Use("Store");
		Assert.Equal("empty 1", Slot(0));
		Assert.Equal("Log 7", ChestSlot(2));
		Assert.Equal("ItemInventory", Windows.RightPanelString);
		Assert.Equal("7", Shows("ItemInventory_CellText2"));
		// The hatchet does not stack, so it goes to the first empty chest slot, 3.
		Cell(1);
		Use("Store");
		Assert.Equal("Stone Hatchet 1", ChestSlot(3));

		// The male shirt can be worn by this male player. The female jacket in slot 4 and the
		// stones offer only Move and Take.
		ChestCell(1);
		Assert.Equal("ItemDetails InventoryLoot", Windows.LeftPanelString);
		Assert.Equal(new[] { "Move", "Take", "Wear" }, Buttons());
		ChestCell(4);
		Assert.Equal(new[] { "Move", "Take" }, Buttons());
		ChestCell(0);
		Assert.Equal(new[] { "Move", "Take" }, Buttons());
		// The stones go to bag slot 0, which the store above emptied, and the left panel returns
		// to the bag.
		Use("Take");
		Assert.Equal("Stone 4", Slot(0));
		Assert.Equal("empty 1", ChestSlot(0));
		Assert.Equal("Inventory", Windows.LeftPanelString);

		// Move followed by a click on chest cell 0 relocates the logs from slot 2 into the slot
		// the take emptied.
		ChestCell(2);
		Use("Move");
		ChestCell(0);
		Assert.Equal("Log 7", ChestSlot(0));
		Assert.Equal("empty 1", ChestSlot(2));
		ChestCell(5);
		Assert.Equal("ItemDetails InventoryLoot", Windows.LeftPanelString);
		Assert.Equal("Log", Shows("ItemDetailsNameText"));

		// GameMemory is synced before the restart, so the reloaded level must find the moved,
		// stored and taken items.
		GameMemory.SyncStorage();
		Restart();
		EngineHost.LoadLevel("MainWorld");
		EngineHost.Step();
		Assert.Equal("Log 7", ChestSlot(0));
		Assert.Equal("Male shirt 1", ChestSlot(1));
		Assert.Equal("Stone Hatchet 1", ChestSlot(3));
		Interact();
		Assert.Equal("7", Shows("ItemInventory_CellText0"));
	}

	[Fact]
	public void AFullChestRefusesToStoreAndAFullBagRefusesToTake()
	{
		// Both sides are full: 16 hatchets in the chest and 16 stones in the bag. Store and Take
		// are both refused with a chat line and nothing moves.
		OpenChest(Full(new Inventory_StoneHatchet()), Sixteen(new Inventory_Stone()));
		Cell(0);
		Use("Store");
		Assert.Equal("You can not store this item here.  No empty slots.", LastChat());
		Assert.Equal("Stone 1", Slot(0));
		Assert.Equal("Stone Hatchet 1", ChestSlot(0));
		// Clicking the bag cell again closes its details before the chest cell is chosen.
		Cell(0);

		ChestCell(0);
		Use("Take");
		Assert.Equal("You have no empty slots in inventory to take this item.", LastChat());
		Assert.Equal("Stone Hatchet 1", ChestSlot(0));
		Assert.Equal("Stone 1", Slot(0));
	}

	[Fact]
	public void AChestResavedOnItsTimerKeepsItsItemsInItsRecord()
	{
		OpenChest(Slots(16, Of(new Inventory_Stone(), 4)));
		// With the timed resave on, one frame rewrites Deployed_1. Its fifth field must then equal
		// the chest's store prefixed with '1~Wooden chest~'.
		GameObject.Find("Deployed_Wooden chest(Clone)").GetComponent<DeploySaving>().DoesUpdateResaveOnTimer = true;
		EngineHost.Step();
		Assert.Equal("1~Wooden chest~" + GameMemory.GetString(Id, "ItemInventory 1"), GameMemory.GetString(Id, "Deployed_1").Split('*')[4]);
	}
}
