/*
 * Fills the fields inherited from Inventory_Item to describe the memory brew: a stackable
 * consumable with no durability, crafted in the Brews tab from one brew base and one elephant
 * brain into one brew.
 */
using UnityEngine;

/// <summary>
/// Memory brew. Drinking it makes the place where the player stands the respawn point.
/// </summary>
public class Inventory_MemoryBrew : Inventory_Item
{
	public Inventory_MemoryBrew()
	{
		ItemID = 13;
		ItemName = "Memory brew";
		PluralName = "Memory brews";
		ItemDescription = "Remembers this place, so you respawn here on death.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Consumables/memoryBrew", typeof(Texture2D));

		// general attributes
		ItemIsStackable = true;

		ItemAmount = 1;

		ExperienceGainAmount = 50;

		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;

		ItemWearable = false;
		InventoryItemTypeObject = InventoryItemType.ConsumableEffect;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 20.0f;
		CraftingTabType = "Brews";

		// Each ingredient is a whole item instance whose ItemAmount is overwritten with the count
		// required, so each ingredient's own constructor, with its texture load, also runs here.
		Inventory_BrewBase brewBase = new Inventory_BrewBase();
		brewBase.ItemAmount = 1;
		ItemsNeededToCraft.Add(brewBase);
		Inventory_ElephantBrain brain = new Inventory_ElephantBrain();
		brain.ItemAmount = 1;
		ItemsNeededToCraft.Add(brain);

		AmountCrafted = 1;
	}
}
