/*
 * Defines the male heavy boots item. It differs from the female version only in ID 125, names,
 * texture, the Male clothing type and the "Male Clothing" tab. Worn in the Shoes slot, it adds 8
 * armor and 10 warmth.
 */
using UnityEngine;

/// <summary>
/// Iron reinforced boots: more armor and warmth than light boots, no stamina bonus. Male version.
/// </summary>
public class Inventory_HeavyBootsM : Inventory_Item {

	public Inventory_HeavyBootsM(){
		ItemID = 125;
		ItemName = "Male heavy boots";
		PluralName = "Male heavy boots";
		ItemDescription = "Sturdy boots reinforced with iron.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/maleHeavyBoots", typeof(Texture2D));
		// Not stackable, so each pair is held as its own item with an amount of 1.
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 70;
		ItemConsumable = false;
		// Worn gear loses health when the player is hit.
		ItemDegradable = true;
		ItemMaxHealth = 3000;
		CurrentHealth = ItemMaxHealth;

		// wearable attributes
		ItemWearable = true;
		InventoryItemTypeObject = InventoryItemType.Clothing;
		InventoryClothingItemSlot = InventoryClothingSlot.Shoes;
		InventoryClothingItemType = InventoryClothingType.Male;
		ArmorBonusWorn = 8;
		TempBonusWorn = 10;
		StaminaBonusWorn = 0;
		RadiationBonusWorn = 0;
		CanWearVestTooWithThis = true;
		DoesHideHairWhenWorn = false;

		ItemCraftable = true;
		// Each pair costs 3 hides, 1 iron ingot and 2 strings, with a craft time of 30.0 per pair.
		CraftTimePer = 30.0f;
		CraftingTabType = "Male Clothing";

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
