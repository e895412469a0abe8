/*
 * Helpers and tests for the bag window. The helpers find GUI objects by name and click their
 * GUITexture through EngineHost; the tests then check the MainMenuManager panel strings, the shown
 * texts and the stored slots. Buttons and Use look only at the three possible details buttons. The
 * tests cover opening the bag and reading an item's details, moving with merge and swap, dropping
 * through a confirm window, and choosing the hot bar slot by click, number key and wheel,
 * including the lock while in a boat.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Base of the bag tests: the player's clicks on the bag, its details and the windows it opens.</summary>
public abstract class BagTest : WorldTest
{
	/// <summary>
	/// Found again on every read, so it always gives the current _Manager object.
	/// </summary>
	protected static MainMenuManager Windows { get { return GameObject.Find("_Manager").GetComponent<MainMenuManager>(); } }

	protected static Inventory_Item[] Sixteen(Inventory_Item item)
	{
		// All sixteen entries are the same instance, not copies.
		Inventory_Item[] items = new Inventory_Item[16];
		for (int i = 0; i < 16; i++)
			items[i] = item;
		return items;
	}

	/// <summary>16 slots, each holding item.</summary>
	protected static string Full(Inventory_Item item)
	{
		return Slots(16, Sixteen(item));
	}

	/// <summary>"name amount" of a slot of the bag.</summary>
	protected static new string Slot(int n)
	{
		// GetInventoryItems with no argument gives the bag. An empty slot reads as 'empty' with
		// amount 1, hence 'empty 1' in the asserts.
		Inventory_Item item = InventoryItemFunctions.GetInventoryItems()[n];
		return item.ItemName + " " + item.ItemAmount;
	}

	protected static void ClickOn(string path)
	{
		// If no object has that name, Find gives null and the GetComponent call throws, so the
		// test stops here when the element is not on screen.
		EngineHost.Click(GameObject.Find(path).GetComponent<GUITexture>());
	}

	protected static void Cell(int n)
	{
		ClickOn("LeftSidePanel/Cell " + n);
	}

	protected static string Shows(string name)
	{
		return GameObject.Find(name).GetComponent<GUIText>().text;
	}

	/// <summary>The labels of the details buttons shown.</summary>
	protected static List<string> Buttons()
	{
		List<string> labels = new List<string>();
		// Missing buttons are skipped, so the list keeps screen order with the gaps closed, e.g.
		// Move, Drop, Wear for a wearable shirt.
		for (int i = 0; i < 3; i++)
			if (GameObject.Find("ItemDetailsButton " + i) != null)
				labels.Add(Label("ItemDetailsButton " + i));
		return labels;
	}

	/// <summary>Clicks the details button labelled label.</summary>
	protected static void Use(string label)
	{
		// Every button with a matching label is clicked. If none matches, nothing happens and the
		// test only fails at a later assert.
		for (int i = 0; i < 3; i++)
			if (GameObject.Find("ItemDetailsButton " + i) != null && Label("ItemDetailsButton " + i) == label)
				ClickOn("ItemDetailsButton " + i);
	}

	protected static string LastChat()
	{
		// Throws when the chat is empty, since Count - 1 is then -1.
		List<string> lines = Chat();
		return lines[lines.Count - 1];
	}
}

/// <summary>U-J8 open the bag and see an item's details; U-J9 move; U-J10 drop; U-J13 the hot bar.</summary>
public class BagTests : BagTest
{
	[Fact]
	public void TheInventoryKeyOpensTheBagAndACellShowsItsDetailsUntilClickedAgain()
	{
		// Setting the gender makes the male shirt in cell 3 wearable and the female shirt in cell
		// 2 not.
		PlayerPrefs.SetString("CurrentGender " + Id, "male");
		Play(Of(new Inventory_WoodLogs(), 5), new Inventory_StoneHatchet(), new Inventory_FemaleShirt1(), new Inventory_MaleShirt1());
		PressButton("Inventory");
		Assert.Equal("Inventory", Windows.LeftPanelString);
		Assert.Equal("Crafting", Windows.RightPanelString);
		Assert.Equal("5", Shows("CellText0"));
		// Only the hatchet in cell 1 has a health bar; logs have none.
		Assert.NotNull(GameObject.Find("CellHealth1"));
		Assert.Null(GameObject.Find("CellHealth0"));

		Cell(0);
		Assert.Equal("ItemDetails InventoryRight", Windows.RightPanelString);
		Assert.Equal(new Inventory_WoodLogs().ItemTexture, GameObject.Find("ItemDetailsImageIcon").GetComponent<GUITexture>().texture);
		Assert.Equal("Log", Shows("ItemDetailsNameText"));
		Assert.Equal("Material used for crafting", Shows("ItemDetailsDescriptionText"));
		Assert.Equal("5", Shows("ItemDetailsAmountText"));
		Assert.Equal(new[] { "Move", "Drop" }, Buttons());
		Assert.Null(GameObject.Find("CellHealthBARItemDetails"));
		Assert.Null(GameObject.Find("ArmorBonus"));
		Assert.NotNull(GameObject.FindWithTag("SelectedBorder"));

		Cell(1);
		Assert.Equal("Stone Hatchet", Shows("ItemDetailsNameText"));
		// A single unstackable item shows an empty amount text, not '1'.
		Assert.Equal(string.Empty, Shows("ItemDetailsAmountText"));
		Assert.NotNull(GameObject.Find("CellHealthBARItemDetails"));

		Cell(2);
		Assert.Equal(new[] { "Move", "Drop" }, Buttons());
		Cell(3);
		Assert.Equal(new[] { "Move", "Drop", "Wear" }, Buttons());
		Assert.Equal("Armor bonus: 2%", Shows("ArmorBonus"));
		Assert.Equal("Temperature bonus: 10%", Shows("TemperatureBonus"));
		Assert.Equal("Stamina bonus: 5%", Shows("StaminaBonus"));
		// Back on the female shirt, Wear is gone again, so the buttons are rebuilt for each
		// selection.
		Cell(2);
		Assert.Equal(new[] { "Move", "Drop" }, Buttons());

		// Clicking the selected cell again closes the details, resets the selection to -1 and
		// removes the border. An empty cell (5) then opens nothing.
		Cell(2);
		Assert.Equal("Crafting", Windows.RightPanelString);
		Assert.Equal(-1, GameMemory.GetInt(Id, "CurrentSelectedItemDetailsCellNum"));
		Assert.Null(GameObject.FindWithTag("SelectedBorder"));
		Cell(5);
		Assert.Equal("Crafting", Windows.RightPanelString);

		// The Inventory button toggles: a second press closes the bag and empties the left panel
		// string.
		PressButton("Inventory");
		Assert.Equal(string.Empty, Windows.LeftPanelString);
	}

	[Fact]
	public void MovingMergesAStackSwapsOtherItemsAndIsSaved()
	{
		Play(Of(new Inventory_WoodLogs(), 5), new Inventory_StoneHatchet(), Of(new Inventory_WoodLogs(), 3));
		PressButton("Inventory");
		Cell(0);
		Use("Move");
		Assert.NotNull(GameObject.Find("MovingCells"));
		// Moving a stack onto the same item merges it: 5 + 3 = 8 in slot 2. Slot 0 empties, and
		// the details show slot 2's amount.
		Cell(2);
		Assert.Equal("empty 1", Slot(0));
		Assert.Equal("Log 8", Slot(2));
		Assert.Equal("8", Shows("CellText2"));
		Assert.Equal("8", Shows("ItemDetailsAmountText"));
		Assert.Null(GameObject.Find("MovingCells"));
		// The move also updates the WeaponHolder, which now holds 'empty'.
		Assert.Equal("empty", Body.GetComponentInChildren<WeaponHolder>().CurrentWeapon.ItemName);

		// Moving onto a different item swaps the two slots. The details and the selection follow
		// the logs to slot 1, which is a hot bar cell, hence ConstantCellText1.
		Use("Move");
		Cell(1);
		Assert.Equal("Log 8", Slot(1));
		Assert.Equal("Stone Hatchet 1", Slot(2));
		Assert.Equal("8", Shows("ConstantCellText1"));
		Assert.Equal("Log", Shows("ItemDetailsNameText"));
		Assert.Equal(1, GameMemory.GetInt(Id, "CurrentSelectedItemDetailsCellNum"));

		// Moving onto its own cell changes nothing.
		Use("Move");
		Cell(1);
		Assert.Equal("Log 8", Slot(1));
		// After ten seconds of play the saved PlayerInventory must equal the base class's Bag
		// string.
		EngineHost.Run(10f);
		Assert.Equal(Bag, PlayerPrefs.GetString("PlayerInventory " + Id));
	}

	[Fact]
	public void DropAsksFirstNoKeepsTheItemAndYesEmptiesItsSlot()
	{
		Play(Of(new Inventory_WoodLogs(), 5), new Inventory_StoneHatchet());
		PressButton("Inventory");
		Cell(0);
		Use("Drop");
		// The question names the whole stack, 5 x Log.
		ConfirmDropItemPrefab confirm = GameObject.FindWithTag("OverlapConfirmWindow").GetComponent<ConfirmDropItemPrefab>();
		Assert.Equal("ConfirmDropItem", Windows.OverlapWindowString);
		Assert.Equal("Are you sure you would like to drop 5 x Log", confirm.DescriptionText.text);
		Assert.Equal("Yes", Label("OverlapConfirmButton"));
		Assert.Equal("No", Label("OverlapDeclineButton"));
		// While the confirm window is open, bag clicks are ignored and the selection stays on cell
		// 0.
		Cell(1);
		Assert.Equal(0, GameMemory.GetInt(Id, "CurrentSelectedItemDetailsCellNum"));

		// No closes the window and the details and leaves the logs in place.
		ClickOn("OverlapDeclineButton");
		Assert.Equal(string.Empty, Windows.OverlapWindowString);
		Assert.Equal("Crafting", Windows.RightPanelString);
		Assert.Equal("Log 5", Slot(0));

		Cell(0);
		Use("Drop");
		// Yes empties the slot and reports the amount. The chat uses 'Wooden Logs', not the item
		// name 'Log'.
		ClickOn("OverlapConfirmButton");
		Assert.Equal("empty 1", Slot(0));
		Assert.Equal("You dropped 5 Wooden Logs.", LastChat());
		Assert.Equal(string.Empty, Windows.OverlapWindowString);
		Assert.Equal("Crafting", Windows.RightPanelString);
		Assert.Null(GameObject.FindWithTag("SelectedBorder"));

		Cell(1);
		Use("Drop");
		ClickOn("OverlapConfirmButton");
		Assert.Equal("empty 1", Slot(1));
		Assert.Equal("You dropped 1 Stone Hatchet.", LastChat());
	}

	[Fact]
	public void AHotBarSlotIsChosenByClickKeyAndWheelAndHeldButNotWhileInABoat()
	{
		// Hot bar slots 0 to 3 hold the hatchet, paddle, 5 logs and boat. One second of play runs
		// before the first click.
		Play(new Inventory_StoneHatchet(), new Inventory_WoodenPaddle(), Of(new Inventory_WoodLogs(), 5), new Inventory_WoodenBoat());
		EngineHost.Run(1f);
		ClickOn("ConstantCell 2");
		Assert.Equal(2, GameMemory.GetInt(Id, "SelectedConstantInventoryCellNum"));
		Assert.Equal("Log", Body.GetComponentInChildren<WeaponHolder>().CurrentWeapon.ItemName);
		Assert.Equal("Log", Shows("MainSelectedItemNameText"));

		// Keys are one-based and slots zero-based: Alpha1 selects slot 0.
		Press(KeyCode.Alpha1);
		Assert.Equal(0, GameMemory.GetInt(Id, "SelectedConstantInventoryCellNum"));
		Assert.Equal("Stone Hatchet", Body.GetComponentInChildren<WeaponHolder>().CurrentWeapon.ItemName);
		// Wheel down (-1) moves to the next slot, 0 to 1.
		Wheel(-1f);
		Assert.Equal(1, GameMemory.GetInt(Id, "SelectedConstantInventoryCellNum"));
		// From slot 7, down wraps to 0 and up wraps back to 7, so the hot bar has eight slots.
		Press(KeyCode.Alpha8);
		Wheel(-1f);
		Assert.Equal(0, GameMemory.GetInt(Id, "SelectedConstantInventoryCellNum"));
		Wheel(1f);
		Assert.Equal(7, GameMemory.GetInt(Id, "SelectedConstantInventoryCellNum"));

		// Alpha4 selects the boat and the left click places it.
		Press(KeyCode.Alpha4);
		EngineHost.SetMousePosition(Vector3.zero);
		EngineHost.Run(2f);
		Click(0);
		Reach(GameObject.Find("Boatx"));
		Press(KeyCode.Alpha2);
		Click(0);
		Assert.True(GameObject.Find("_PlayerManager").GetComponent<Player>().IsBoating);
		// While boating the paddle stays selected: key 3 and the wheel both leave slot 1.
		Press(KeyCode.Alpha3);
		Wheel(1f);
		Assert.Equal(1, GameMemory.GetInt(Id, "SelectedConstantInventoryCellNum"));
		Assert.Equal("Wooden paddle", Shows("MainSelectedItemNameText"));
		Assert.Equal("Get out", Label("MainActionButton"));
	}

	static void Wheel(float delta)
	{
		EngineHost.SetAxis("Mouse ScrollWheel", delta);
		EngineHost.Step();
		EngineHost.SetAxis("Mouse ScrollWheel", 0f);
		EngineHost.Step();
	}
}
