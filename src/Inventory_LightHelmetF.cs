/*
 * Defines the female light helmet, a single head-slot garment with 2000 health that gives armor 10
 * and no warmth, stamina or radiation bonus. It is crafted in 30 seconds under "Female Clothing"
 * from 2 iron ingots and 1 animal hide.
 */
using UnityEngine;

/// <summary>
/// An iron helmet. It hides the hair when worn. Female version.
/// </summary>
public class Inventory_LightHelmetF : Inventory_Item {

	public Inventory_LightHelmetF(){
		ItemID = 146;
		ItemName = "Female light helmet";
		PluralName = "Female light helmets";
		ItemDescription = "Gives some protection to your head.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/femaleLightHelmet", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 60;
		ItemConsumable = false;
		// Worn gear loses health when the player is hit.
		ItemDegradable = true;
		ItemMaxHealth = 2000;
		CurrentHealth = ItemMaxHealth;

		// wearable attributes
		ItemWearable = true;
		InventoryItemTypeObject = InventoryItemType.Clothing;
		InventoryClothingItemSlot = InventoryClothingSlot.Head;
		InventoryClothingItemType = InventoryClothingType.Female;
		// Armor 10 is the highest of these garments, compared with 2 to 5 for the pants and 3 for
		// the boots.
		ArmorBonusWorn = 10;
		TempBonusWorn = 0;
		StaminaBonusWorn = 0;
		RadiationBonusWorn = 0;
		CanWearVestTooWithThis = true;
		// The pants and boots set this to false, while both light helmets set it to true.
		DoesHideHairWhenWorn = true;

		ItemCraftable = true;
		CraftTimePer = 30.0f;
		CraftingTabType = "Female Clothing";

		Inventory_IronIngot iron = new Inventory_IronIngot();
		iron.ItemAmount = 2;
		ItemsNeededToCraft.Add(iron);
		Inventory_AnimalHide hide = new Inventory_AnimalHide();
		hide.ItemAmount = 1;
		ItemsNeededToCraft.Add(hide);
	}
}
