/*
 * Defines the male light boots, a single shoes-slot garment with 1500 health. They are crafted in
 * 20 seconds under "Male Clothing" from 2 animal hides and 2 string, and they give armor 3, warmth
 * 5 and stamina 10.
 */
using UnityEngine;

/// <summary>
/// Leather boots that help stamina more than warmth. Male version.
/// </summary>
public class Inventory_LightBootsM : Inventory_Item {

	public Inventory_LightBootsM(){
		ItemID = 124;
		ItemName = "Male light boots";
		PluralName = "Male light boots";
		ItemDescription = "Light boots that make walking easier.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/maleLightBoots", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 40;
		ItemConsumable = false;
		// Worn gear loses health when the player is hit.
		ItemDegradable = true;
		ItemMaxHealth = 1500;
		CurrentHealth = ItemMaxHealth;

		// wearable attributes
		ItemWearable = true;
		InventoryItemTypeObject = InventoryItemType.Clothing;
		InventoryClothingItemSlot = InventoryClothingSlot.Shoes;
		InventoryClothingItemType = InventoryClothingType.Male;
		ArmorBonusWorn = 3;
		TempBonusWorn = 5;
		// Stamina 10 is twice the 5 given by cloth or denim pants, while warmth 5 is lower than
		// the pants' 10 or 15.
		StaminaBonusWorn = 10;
		RadiationBonusWorn = 0;
		CanWearVestTooWithThis = true;
		DoesHideHairWhenWorn = false;

		ItemCraftable = true;
		CraftTimePer = 20.0f;
		CraftingTabType = "Male Clothing";

		// Hide takes the place of the cloth used in the pants recipes.
		Inventory_AnimalHide hide = new Inventory_AnimalHide();
		hide.ItemAmount = 2;
		ItemsNeededToCraft.Add(hide);
		Inventory_String str = new Inventory_String();
		str.ItemAmount = 2;
		ItemsNeededToCraft.Add(str);
	}
}
