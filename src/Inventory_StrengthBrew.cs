/*
 * Fills the inherited Inventory_Item fields for the strength brew, a stackable consumable effect
 * without durability that grants 45 experience.
 */
using UnityEngine;

/// <summary>
/// Strength brew. Drinking it doubles the damage the player deals for ten minutes.
/// </summary>
public class Inventory_StrengthBrew : Inventory_Item
{
	public Inventory_StrengthBrew()
	{
		ItemID = 16;
		ItemName = "Strength brew";
		PluralName = "Strength brews";
		ItemDescription = "Doubles your damage for ten minutes.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/strengthBrew", typeof(Texture2D));

		// general attributes
		ItemIsStackable = true;

		ItemAmount = 1;

		ExperienceGainAmount = 45;

		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;

		ItemWearable = false;
		InventoryItemTypeObject = InventoryItemType.ConsumableEffect;

		// crafting attributes
		ItemCraftable = true;
		// Its CraftTimePer of 25.0 is longer than the 20.0 that the other brews here use.
		CraftTimePer = 25.0f;
		CraftingTabType = "Brews";

		// The recipe is one brew base, two bear blood and one crushed hound horn, each a fresh
		// item whose ItemAmount is set to the count, and it makes one brew.
		Inventory_BrewBase brewBase = new Inventory_BrewBase();
		brewBase.ItemAmount = 1;
		ItemsNeededToCraft.Add(brewBase);
		Inventory_BearBlood blood = new Inventory_BearBlood();
		blood.ItemAmount = 2;
		ItemsNeededToCraft.Add(blood);
		Inventory_CrushedHoundHorn houndHorn = new Inventory_CrushedHoundHorn();
		houndHorn.ItemAmount = 1;
		ItemsNeededToCraft.Add(houndHorn);

		AmountCrafted = 1;
	}
}
