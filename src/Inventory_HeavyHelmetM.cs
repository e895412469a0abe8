using UnityEngine;

/// <summary>
/// A steel helmet with twice the armor of the light helmet. It hides the hair when worn. Male version.
/// </summary>
public class Inventory_HeavyHelmetM : Inventory_Item {

	public Inventory_HeavyHelmetM(){
		ItemID = 129;
		ItemName = "Male heavy helmet";
		PluralName = "Male heavy helmets";
		ItemDescription = "A steel helmet that protects your head well.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/maleHeavyHelmet", typeof(Texture2D));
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
		InventoryClothingItemType = InventoryClothingType.Male;
		ArmorBonusWorn = 20;
		TempBonusWorn = 5;
		StaminaBonusWorn = 0;
		RadiationBonusWorn = 0;
		CanWearVestTooWithThis = true;
		DoesHideHairWhenWorn = true;

		ItemCraftable = true;
		CraftTimePer = 45.0f;
		CraftingTabType = "Male Clothing";

		Inventory_SteelIngot steel = new Inventory_SteelIngot();
		steel.ItemAmount = 3;
		ItemsNeededToCraft.Add(steel);
		Inventory_AnimalHide hide = new Inventory_AnimalHide();
		hide.ItemAmount = 1;
		ItemsNeededToCraft.Add(hide);
	}
}
