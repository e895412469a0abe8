/*
 * Turns an item ID or item name into a newly built Inventory_Item. The allItems table holds one
 * constructor delegate per item class. On the first lookup, BuildLookups runs each delegate once,
 * reads the ItemID and ItemName of the result, and files the delegate under both keys.
 * getItemClass and getItemNameFromId each call BuildLookups first and then run the matching
 * delegate, so every call constructs a separate object. A missing key, or a null name, falls
 * through to a new Inventory_Empty instead of null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Registry of every item class. Each lookup builds a fresh item, so callers may change it; an
/// unknown ID or name gives an empty slot item.
/// </summary>
public static class InventoryItemList
{
	/// <summary>
	/// Order here does not set IDs; each constructor assigns its own ItemID and ItemName, and those
	/// become the keys. A class left out of this table can never be returned by either lookup,
	/// which hands back an empty item for its ID or name instead. If two entries shared an ID or a
	/// name, the later entry would replace the earlier one in that dictionary.
	/// </summary>
	static readonly Func<Inventory_Item>[] allItems = new Func<Inventory_Item>[] {
		() => new Inventory_Empty(),
		() => new Inventory_BrewBase(),
		() => new Inventory_EnergyBrew(),
		() => new Inventory_StoneHatchet(),
		() => new Inventory_Rucksack(),
		() => new Inventory_IronHatchet(),
		() => new Inventory_IronBar(),
		() => new Inventory_WoodLogs(),
		() => new Inventory_Wheat(),
		() => new Inventory_TemperatureResistBrew(),
		() => new Inventory_StonePickaxe(),
		() => new Inventory_Stone(),
		() => new Inventory_RawBearMeat(),
		() => new Inventory_MemoryBrew(),
		() => new Inventory_SpeedBrew(),
		() => new Inventory_RawBoarMeat(),
		() => new Inventory_StrengthBrew(),
		() => new Inventory_Firepit(),
		() => new Inventory_BearFur(),
		() => new Inventory_WoodenFoundation(),
		() => new Inventory_WoodenPanel(),
		() => new Inventory_IronOre(),
		() => new Inventory_IronIngot(),
		() => new Inventory_IronPickaxe(),
		() => new Inventory_Coal(),
		() => new Inventory_Forge(),
		() => new Inventory_Anvil(),
		() => new Inventory_WoodenWall(),
		() => new Inventory_IronPickaxeHead(),
		() => new Inventory_IronHammerHead(),
		() => new Inventory_IronHatchetHead(),
		() => new Inventory_IronHammer(),
		() => new Inventory_StoneHammer(),
		() => new Inventory_WoodenDoorWall(),
		() => new Inventory_SleepingBearFur(),
		() => new Inventory_WoodenSlopes(),
		() => new Inventory_WoodenWindowWall(),
		() => new Inventory_WoodenLowWall(),
		() => new Inventory_DefenseBrew(),
		() => new Inventory_WoodenDoor(),
		() => new Inventory_WoodenChest(),
		() => new Inventory_RadiationBrew(),
		() => new Inventory_CookedBearMeat(),
		() => new Inventory_CookedBeef(),
		() => new Inventory_AnimalHide(),
		() => new Inventory_StagHorn(),
		() => new Inventory_Feather(),
		() => new Inventory_SteelIngot(),
		() => new Inventory_Iodine(),
		() => new Inventory_Potassium(),
		() => new Inventory_WolfSkin(),
		() => new Inventory_SleepingWolfSkin(),
		() => new Inventory_CookedBoarMeat(),
		() => new Inventory_CookedChicken(),
		() => new Inventory_RawRabbitMeat(),
		() => new Inventory_RawChicken(),
		() => new Inventory_RawBeef(),
		() => new Inventory_CookedRabbitMeat(),
		() => new Inventory_Strawberry(),
		() => new Inventory_SteelHammerHead(),
		() => new Inventory_SteelHammer(),
		() => new Inventory_SteelHatchetHead(),
		() => new Inventory_SteelPickaxeHead(),
		() => new Inventory_SteelHatchet(),
		() => new Inventory_SteelPickaxe(),
		() => new Inventory_IronMacheteBlade(),
		() => new Inventory_SteelMacheteBlade(),
		() => new Inventory_IronMachete(),
		() => new Inventory_SteelMachete(),
		() => new Inventory_SteelOre(),
		() => new Inventory_String(),
		() => new Inventory_WoodenArrow(),
		() => new Inventory_WoodenStick(),
		() => new Inventory_IronTippedArrow(),
		() => new Inventory_IronArrowTip(),
		() => new Inventory_SteelArrowTip(),
		() => new Inventory_SteelTippedArrow(),
		() => new Inventory_IvoryTippedArrow(),
		() => new Inventory_SteelBowlWater(),
		() => new Inventory_SteelBowl(),
		() => new Inventory_RadiationPill(),
		() => new Inventory_Compass(),
		() => new Inventory_Club(),
		() => new Inventory_FoundationSteps(),
		() => new Inventory_WoodenStairs(),
		() => new Inventory_Obsidian(),
		() => new Inventory_Longbow(),
		() => new Inventory_ObsidianMachete(),
		() => new Inventory_ObsidianHammer(),
		() => new Inventory_ObsidianPickaxe(),
		() => new Inventory_ObsidianHatchet(),
		() => new Inventory_WoodenBoat(),
		() => new Inventory_IronNail(),
		() => new Inventory_WoodenPaddle(),
		() => new Inventory_CompositeBow(),
		() => new Inventory_IronShovelHead(),
		() => new Inventory_IronShovel(),
		() => new Inventory_SteelShovelHead(),
		() => new Inventory_SteelShovel(),
		() => new Inventory_ObsidianShovel(),
		() => new Inventory_Sand(),
		() => new Inventory_Torch(),
		() => new Inventory_MoltenGlass(),
		() => new Inventory_GlassblowingPipe(),
		() => new Inventory_GlassVial(),
		() => new Inventory_CrushedBone(),
		() => new Inventory_BoneShard(),
		() => new Inventory_PestleMortar(),
		() => new Inventory_BrewingSpoon(),
		() => new Inventory_Cauldron(),
		() => new Inventory_BrewingCauldron(),
		() => new Inventory_WoodenBucket(),
		() => new Inventory_WoodenShovel(),
		() => new Inventory_WorldMap(),
		() => new Inventory_HoundHorn(),
		() => new Inventory_CrushedHoundHorn(),
		() => new Inventory_MaleShirt1(),
		() => new Inventory_ElephantBrain(),
		() => new Inventory_MaleJacket(),
		() => new Inventory_CrushedStagHorn(),
		() => new Inventory_ClothPantsM(),
		() => new Inventory_BearBlood(),
		() => new Inventory_MaleDenimPants(),
		() => new Inventory_RawRhinoMeat(),
		() => new Inventory_LightBootsM(),
		() => new Inventory_HeavyBootsM(),
		() => new Inventory_IvoryTusk(),
		() => new Inventory_RawElephantMeat(),
		() => new Inventory_LightHelmetM(),
		() => new Inventory_HeavyHelmetM(),
		() => new Inventory_EmptyWaterskin(),
		() => new Inventory_Cactus(),
		() => new Inventory_RadiationJacketM(),
		() => new Inventory_IvoryArrowTip(),
		() => new Inventory_ArmorVestM(),
		() => new Inventory_Sugar(),
		() => new Inventory_HatMaskM(),
		() => new Inventory_BalaclavaM(),
		() => new Inventory_FemaleShirt1(),
		() => new Inventory_Fiber(),
		() => new Inventory_Cloth(),
		() => new Inventory_FemaleJacket(),
		() => new Inventory_ClothPantsF(),
		() => new Inventory_FemaleDenimPants(),
		() => new Inventory_LightBootsF(),
		() => new Inventory_HeavyBootsF(),
		() => new Inventory_LightHelmetF(),
		() => new Inventory_LeadBar(),
		() => new Inventory_HeavyHelmetF(),
		() => new Inventory_RadiationJacketF(),
		() => new Inventory_ArmorVestF(),
		() => new Inventory_HatMaskF(),
		() => new Inventory_BalaclavaF(),
		() => new Inventory_LeadOre(),
		() => new Inventory_TikiTorch(),
		() => new Inventory_ClothBed()
	};

	/// <summary>
	/// Stays null until the first lookup; BuildLookups treats a non-null value as proof that both
	/// dictionaries are already filled.
	/// </summary>
	static Dictionary<int, Func<Inventory_Item>> itemsById;
	/// <summary>
	/// Uses the default string comparer, so names match only exactly: "Male cloth pants" finds
	/// Inventory_ClothPantsM, while "male cloth pants" gives an empty item.
	/// </summary>
	static Dictionary<string, Func<Inventory_Item>> itemsByName;

	/// <summary>
	/// A new item whose ItemName is itemName, as named by in-world objects, deploy records and
	/// loot lists.
	/// </summary>
	public static Inventory_Item getItemClass(string itemName)
	{
		BuildLookups();
		Func<Inventory_Item> makeItem;
		// The null test comes first because Dictionary.TryGetValue throws ArgumentNullException on
		// a null key; a null name therefore ends in the empty item below.
		if(itemName != null && itemsByName.TryGetValue(itemName, out makeItem))
		{
			// Running the delegate on every call means two lookups of the same name return two
			// distinct objects.
			return makeItem();
		}
		return new Inventory_Empty();
	}

	/// <summary>
	/// A new item of the given ItemID, as saved in inventory strings.
	/// </summary>
	public static Inventory_Item getItemNameFromId(int id)
	{
		BuildLookups();
		Func<Inventory_Item> makeItem;
		// For example, 142 maps to the female cloth pants and 120 to the male pair; an ID that no
		// class uses, such as -1, skips to the empty item.
		if(itemsById.TryGetValue(id, out makeItem))
		{
			return makeItem();
		}
		return new Inventory_Empty();
	}

	static void BuildLookups()
	{
		// Both dictionaries are filled in the same pass, so checking itemsById alone is enough to
		// skip the rebuild on every later call.
		if(itemsById != null)
		{
			return;
		}
		itemsById = new Dictionary<int, Func<Inventory_Item>>();
		itemsByName = new Dictionary<string, Func<Inventory_Item>>();
		foreach(Func<Inventory_Item> makeItem in allItems)
		{
			// A throwaway instance, built only to read its keys. This runs every item constructor,
			// texture loading included, once on the first lookup.
			Inventory_Item item = makeItem();
			// The indexer overwrites instead of throwing, so a duplicate ID or name does not stop
			// the build.
			itemsById[item.ItemID] = makeItem;
			itemsByName[item.ItemName] = makeItem;
		}
	}
}
