/*
 * Defines the energy brew, a stackable ConsumableEffect item with HungerHealAmount set to 50. It
 * is crafted in 15 seconds under "Brews" from 1 brew base and 3 sugar, giving one brew per craft.
 */
using UnityEngine;

/// <summary>
/// Energy brew. Drinking it gives back stamina; HungerHealAmount holds how much.
/// </summary>
public class Inventory_EnergyBrew : Inventory_Item
{
	public Inventory_EnergyBrew()
	{
		ItemID = 2;
		ItemName = "Energy brew";
		PluralName = "Energy brews";
		ItemDescription = "Restores stamina.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/energyBrew", typeof(Texture2D));

		// general attributes
		ItemIsStackable = true;

		ItemAmount = 1;

		ExperienceGainAmount = 30;

		ItemConsumable = true;
		// Not degradable, so max and current health both stay at 0.
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;

		ItemWearable = false;
		InventoryItemTypeObject = InventoryItemType.ConsumableEffect;

		// consumable attributes
		HungerHealAmount = 50;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 15.0f;
		CraftingTabType = "Brews";

		Inventory_BrewBase brewBase = new Inventory_BrewBase();
		brewBase.ItemAmount = 1;
		ItemsNeededToCraft.Add(brewBase);
		// Three sugar per brew; the ingredient's ItemAmount carries the count.
		Inventory_Sugar sugar = new Inventory_Sugar();
		sugar.ItemAmount = 3;
		ItemsNeededToCraft.Add(sugar);

		AmountCrafted = 1;
	}
}
