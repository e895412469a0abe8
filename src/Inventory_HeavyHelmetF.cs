using UnityEngine;

/// <summary>
/// A steel helmet with twice the armor of the light helmet. It hides the hair when worn. Female version.
/// </summary>
public class Inventory_HeavyHelmetF : Inventory_Item {

	public Inventory_HeavyHelmetF(){
		ItemID = 148;
		ItemName = "Female heavy helmet";
		PluralName = "Female heavy helmets";
		ItemDescription = "A steel helmet that protects your head well.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/femaleHeavyHelmet", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 100;
		ItemConsumable = false;
		// Worn gear loses health when the player is hit.
		ItemDegradable = true;
		ItemMaxHealth = 4000;
		CurrentHealth = ItemMaxHealth;

		// wearable attributes
		ItemWearable = true;
		InventoryItemTypeObject = InventoryItemType.Clothing;
		InventoryClothingItemSlot = InventoryClothingSlot.Head;
		InventoryClothingItemType = InventoryClothingType.Female;
		ArmorBonusWorn = 20;
		TempBonusWorn = 5;
		StaminaBonusWorn = 0;
		RadiationBonusWorn = 0;
		CanWearVestTooWithThis = true;
		DoesHideHairWhenWorn = true;

		ItemCraftable = true;
		CraftTimePer = 45.0f;
		CraftingTabType = "Female Clothing";

		Inventory_SteelIngot steel = new Inventory_SteelIngot();
		steel.ItemAmount = 3;
		ItemsNeededToCraft.Add(steel);
		Inventory_AnimalHide hide = new Inventory_AnimalHide();
		hide.ItemAmount = 1;
		ItemsNeededToCraft.Add(hide);
	}
}
