/*
 * These tests cover the item save string, the bag's placement rule, and the crafting, smithing and
 * brewing recipe tables. The round-trip test probes every item id without starting a game. The
 * others start one with Play and a prepared bag, then compare the amounts each recipe list offers
 * against what the Deduct calls remove. The amounts follow from the bag contents, so a recipe
 * change shows up as a changed number here.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The save format of the bag, the bag's placement rule, and the recipes of crafting, smithing and brewing.</summary>
public class ItemTests : WorldTest
{
	static int Quantity(List<Inventory_Item> items, string name)
	{
		// If the name is not in the list, Find returns null and the property access throws, which
		// fails the test.
		return items.Find(item => item.ItemName == name).ItemAmount;
	}

	[Fact]
	public void EveryItemAndEmptySlotIsWrittenAndReadBackUnchanged()
	{
		List<Inventory_Item> items = new List<Inventory_Item>();
		HashSet<string> names = new HashSet<string>();
		// Probes ids 1 to 999. Ids with no item come back as "empty" and are skipped, and every
		// real item must map back to its id by both id and name, with no name used twice.
		for (int id = 1; id < 1000; id++)
		{
			Inventory_Item item = InventoryItemList.getItemNameFromId(id);
			if (item.ItemName == "empty")
				continue;
			Assert.Equal(id, item.ItemID);
			Assert.True(names.Add(item.ItemName), item.ItemName);
			Assert.Equal(id, InventoryItemList.getItemClass(item.ItemName).ItemID);
			// Varied amounts and health make each slot distinct. For example, id 10 gets amount 4
			// and health 30, and is followed by an empty slot.
			item.ItemAmount = id % 7 + 1;
			item.CurrentHealth = id * 3;
			items.Add(item);
			if (id % 10 == 0)
				items.Add(new Inventory_Empty());
		}
		Assert.True(names.Count > 150);

		string saved = InventoryItemFunctions.ParseInventoryItemsToString(items);
		List<Inventory_Item> loaded = InventoryItemFunctions.ParseInventoryItemsFromString(saved);
		Assert.Equal(items.Count, loaded.Count);
		for (int i = 0; i < items.Count; i++)
		{
			Assert.Equal(items[i].GetType(), loaded[i].GetType());
			Assert.Equal(items[i].ItemAmount, loaded[i].ItemAmount);
			Assert.Equal(items[i].CurrentHealth, loaded[i].CurrentHealth);
		}
		// Saving the loaded list again must give the identical string, so the format loses
		// nothing.
		Assert.Equal(saved, InventoryItemFunctions.ParseInventoryItemsToString(loaded));
		// A bare "0" entry reads back as an empty slot.
		Assert.IsType<Inventory_Empty>(InventoryItemFunctions.ParseInventoryItemsFromString("0")[0]);
	}

	[Fact]
	public void TheBagStacksStackablesPutsTheRestInAFreeSlotAndRefusesWhenFull()
	{
		Play(new Inventory_Empty(), new Inventory_StoneHammer(), Of(new Inventory_Stone(), 4));
		// The stones stack onto the 4 already there, making 7. The second hammer does not stack
		// and fills the first free slot, 0, and the logs take the next free slot, 3.
		Assert.NotNull(InventoryItemFunctions.AddItemToInventory(Of(new Inventory_Stone(), 3)));
		Assert.NotNull(InventoryItemFunctions.AddItemToInventory(new Inventory_StoneHammer()));
		Assert.NotNull(InventoryItemFunctions.AddItemToInventory(Of(new Inventory_WoodLogs(), 2)));
		List<Inventory_Item> bag = InventoryItemFunctions.GetInventoryItems();
		Assert.Equal("Stone hammer", bag[0].ItemName);
		Assert.Equal("Stone hammer", bag[1].ItemName);
		Assert.Equal(7, bag[2].ItemAmount);
		Assert.Equal("Log", bag[3].ItemName);
		Assert.Equal(2, bag[3].ItemAmount);

		// Fills slots 4 to 15, so all 16 slots are in use.
		for (int i = 4; i < 16; i++)
			InventoryItemFunctions.AddItemToInventory(new Inventory_StoneHammer());
		// A full bag still accepts a stackable that joins an existing stack (7 + 1 = 8). A new
		// item or a new kind of stackable is refused with null, and the bag string stays
		// unchanged.
		Assert.NotNull(InventoryItemFunctions.AddItemToInventory(Of(new Inventory_Stone(), 1)));
		Assert.Equal(8, Count(new Inventory_Stone()));
		string full = Bag;
		Assert.Null(InventoryItemFunctions.AddItemToInventory(new Inventory_StoneHammer()));
		Assert.Null(InventoryItemFunctions.AddItemToInventory(Of(new Inventory_Sugar(), 1)));
		Assert.Equal(full, Bag);
		Assert.Contains("You have no empty slots in inventory to take this item.", Chat());
	}

	[Fact]
	public void CraftingTabsGiveWhatTheBagAllowsAndDeductTakesExactlyTheRecipeButKeepsTheTool()
	{
		Play(Of(new Inventory_BoneShard(), 7), new Inventory_PestleMortar(), Of(new Inventory_Stone(), 8), Of(new Inventory_WoodLogs(), 5));
		string[] tabs = { "tools", "misc", "building", "weaponry", "materials", "male clothing", "female clothing" };
		int[] sizes = { 16, 18, 10, 9, 10, 12, 12 };
		// Each tab lists its whole recipe set whatever the bag holds; the tab name must match
		// exactly, so "Tools" gives nothing.
		for (int i = 0; i < tabs.Length; i++)
			Assert.Equal(sizes[i], CraftingRecipes.GetCraftableItems(tabs[i]).Count);
		Assert.Empty(CraftingRecipes.GetCraftableItems("Tools"));
		List<Inventory_Item> tools = CraftingRecipes.GetCraftableItems("tools");
		Assert.Equal(2, Quantity(tools, "Stone hammer"));
		Assert.Equal(0, Quantity(tools, "Iron hammer"));
		List<Inventory_Item> materials = CraftingRecipes.GetCraftableItems("materials");
		// Deducting 2 crushed bone takes the shards from 7 to 1, so each needs 3, and 7 / 3 gives
		// the 2 on offer. The pestle is kept as a tool.
		Assert.Equal(2, Quantity(materials, "Crushed bone"));
		Assert.Equal(5, Quantity(materials, "Wooden stick"));

		Inventory_Item bone = Of(new Inventory_CrushedBone(), 2);
		Assert.True(CraftingRecipes.DeductItemRecipeFromInventory(bone));
		Assert.Equal(1, Count(new Inventory_BoneShard()));
		Assert.Equal(1, Count(new Inventory_PestleMortar()));
		Assert.Equal(8, Count(new Inventory_Stone()));
		// With one shard left a single crushed bone cannot be made, so the call returns false.
		Assert.False(CraftingRecipes.DeductItemRecipeFromInventory(new Inventory_CrushedBone()));

		// In creative mode every recipe offers 10, and deducting succeeds without taking anything,
		// so the stones stay at 8.
		GameMemory.Set(Id, "CurrentMode", "creative");
		Assert.Equal(10, Quantity(CraftingRecipes.GetCraftableItems("tools"), "Iron hammer"));
		Assert.True(CraftingRecipes.DeductItemRecipeFromInventory(Of(new Inventory_StoneHammer(), 5)));
		Assert.Equal(8, Count(new Inventory_Stone()));
	}

	[Fact]
	public void SmithingAndBrewingGiveWhatTheBagAllowsAndDeductExactlyTheRecipe()
	{
		Play(Of(new Inventory_IronIngot(), 11), Of(new Inventory_BrewBase(), 2), Of(new Inventory_Sugar(), 7));
		List<Inventory_Item> iron = SmithingRecipes.GetSmithableItems("iron");
		Assert.Equal(9, iron.Count);
		// Two blades take the ingots from 11 to 1, so each blade needs 5 (11 / 5 = 2). Nails need
		// one ingot each, so 11 are on offer.
		Assert.Equal(2, Quantity(iron, "Iron machete blade"));
		Assert.Equal(11, Quantity(iron, "Iron nail"));
		Assert.Equal(0, Quantity(SmithingRecipes.GetSmithableItems("steel"), "Brewing spoon"));
		List<Inventory_Item> brews = BrewingRecipes.GetBrewableItems("brews");
		Assert.Equal(8, brews.Count);
		Assert.Equal(2, Quantity(brews, "Energy brew"));
		Assert.Equal(0, Quantity(brews, "Brew base"));

		Assert.True(SmithingRecipes.DeductItemRecipeFromInventory(Of(new Inventory_IronMacheteBlade(), 2)));
		Assert.Equal(1, Count(new Inventory_IronIngot()));
		Assert.False(SmithingRecipes.DeductItemRecipeFromInventory(Of(new Inventory_IronNail(), 2)));
		// Two energy brews use both brew bases and 6 sugar (7 to 1), so each needs one base and 3
		// sugar. The two bases limit the offer to 2.
		Assert.True(BrewingRecipes.DeductItemRecipeFromInventory(Of(new Inventory_EnergyBrew(), 2)));
		Assert.Equal(0, Count(new Inventory_BrewBase()));
		Assert.Equal(1, Count(new Inventory_Sugar()));
	}
}
