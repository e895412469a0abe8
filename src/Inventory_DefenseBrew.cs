/*
 * Defines the defense brew, a stackable ConsumableEffect item crafted in 25 seconds under "Brews"
 * from 1 brew base, 2 crushed hound horns and 1 crushed bone, giving one brew per craft.
 */
using UnityEngine;

/// <summary>
/// Defense brew. Drinking it raises the player's defense against attacks for one minute.
/// </summary>
public class Inventory_DefenseBrew : Inventory_Item
{
	public Inventory_DefenseBrew()
	{
		ItemID = 38;
		ItemName = "Defense brew";
		PluralName = "Defense brews";
		ItemDescription = "Hardens you against attacks for a minute.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/defenseBrew", typeof(Texture2D));

		// general attributes
		ItemIsStackable = true;

		ItemAmount = 1;

		ExperienceGainAmount = 45;

		ItemConsumable = true;
		ItemDegradable = false;
		// Health stays at zero because the brew does not degrade.
		ItemMaxHealth = 0;
		CurrentHealth = 0;

		ItemWearable = false;
		InventoryItemTypeObject = InventoryItemType.ConsumableEffect;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 25.0f;
		CraftingTabType = "Brews";

		Inventory_BrewBase brewBase = new Inventory_BrewBase();
		brewBase.ItemAmount = 1;
		ItemsNeededToCraft.Add(brewBase);
		// Two crushed hound horns per brew; every amount in this recipe is for a single craft.
		Inventory_CrushedHoundHorn houndHorn = new Inventory_CrushedHoundHorn();
		houndHorn.ItemAmount = 2;
		ItemsNeededToCraft.Add(houndHorn);
		Inventory_CrushedBone bone = new Inventory_CrushedBone();
		bone.ItemAmount = 1;
		ItemsNeededToCraft.Add(bone);

		AmountCrafted = 1;
	}
}
