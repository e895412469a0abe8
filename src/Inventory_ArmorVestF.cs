using UnityEngine;

/// <summary>
/// A steel plated vest worn over the torso slot, unless that holds a radiation jacket. Female version.
/// </summary>
public class Inventory_ArmorVestF : Inventory_Item {

	public Inventory_ArmorVestF(){
		ItemID = 150;
		ItemName = "Female armor vest";
		PluralName = "Female armor vests";
		ItemDescription = "A steel plated vest that blocks attacks. Worn over a shirt or jacket.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/femaleArmorVest", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 120;
		ItemConsumable = false;
		// Worn gear loses health when the player is hit.
		ItemDegradable = true;
		ItemMaxHealth = 4000;
		CurrentHealth = ItemMaxHealth;

		// wearable attributes
		ItemWearable = true;
		InventoryItemTypeObject = InventoryItemType.Clothing;
		InventoryClothingItemSlot = InventoryClothingSlot.Vest;
		InventoryClothingItemType = InventoryClothingType.Female;
		ArmorBonusWorn = 25;
		TempBonusWorn = 5;
		StaminaBonusWorn = 0;
		RadiationBonusWorn = 0;
		CanWearVestTooWithThis = true;
		DoesHideHairWhenWorn = false;

		ItemCraftable = true;
		CraftTimePer = 60.0f;
		CraftingTabType = "Female Clothing";

		Inventory_SteelIngot steel = new Inventory_SteelIngot();
		steel.ItemAmount = 4;
		ItemsNeededToCraft.Add(steel);
		Inventory_AnimalHide hide = new Inventory_AnimalHide();
		hide.ItemAmount = 2;
		ItemsNeededToCraft.Add(hide);
		Inventory_String str = new Inventory_String();
		str.ItemAmount = 2;
		ItemsNeededToCraft.Add(str);
	}
}
