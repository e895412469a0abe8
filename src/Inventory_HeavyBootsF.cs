/*
 * Defines the female heavy boots item. The constructor fills in the fields that the inventory,
 * clothing and crafting code read: display text, texture, slot, worn bonuses and recipe. It
 * matches the male version in everything except ID, names, texture, clothing type and crafting
 * tab.
 */
using UnityEngine;

/// <summary>
/// Iron reinforced boots: more armor and warmth than light boots, no stamina bonus. Female version.
/// </summary>
public class Inventory_HeavyBootsF : Inventory_Item {

	public Inventory_HeavyBootsF(){
		ItemID = 145;
		ItemName = "Female heavy boots";
		PluralName = "Female heavy boots";
		ItemDescription = "Sturdy boots reinforced with iron.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/femaleHeavyBoots", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 70;
		ItemConsumable = false;
		// Worn gear loses health when the player is hit.
		ItemDegradable = true;
		ItemMaxHealth = 3000;
		// Starts at full health, so a freshly crafted pair shows 3000 of 3000.
		CurrentHealth = ItemMaxHealth;

		// wearable attributes
		ItemWearable = true;
		InventoryItemTypeObject = InventoryItemType.Clothing;
		InventoryClothingItemSlot = InventoryClothingSlot.Shoes;
		InventoryClothingItemType = InventoryClothingType.Female;
		ArmorBonusWorn = 8;
		TempBonusWorn = 10;
		StaminaBonusWorn = 0;
		RadiationBonusWorn = 0;
		CanWearVestTooWithThis = true;
		DoesHideHairWhenWorn = false;

		ItemCraftable = true;
		CraftTimePer = 30.0f;
		CraftingTabType = "Female Clothing";

		// Each ingredient is its own item instance whose ItemAmount is the count needed, so one
		// pair takes 3 hides, 1 iron ingot and 2 strings.
		Inventory_AnimalHide hide = new Inventory_AnimalHide();
		hide.ItemAmount = 3;
		ItemsNeededToCraft.Add(hide);
		Inventory_IronIngot iron = new Inventory_IronIngot();
		iron.ItemAmount = 1;
		ItemsNeededToCraft.Add(iron);
		Inventory_String str = new Inventory_String();
		str.ItemAmount = 2;
		ItemsNeededToCraft.Add(str);
	}
}
