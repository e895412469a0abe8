using UnityEngine;

/// <summary>
/// A lead lined jacket worn on the torso. No vest can be worn over it. Male version.
/// </summary>
public class Inventory_RadiationJacketM : Inventory_Item {

	public Inventory_RadiationJacketM(){
		ItemID = 132;
		ItemName = "Male radiation jacket";
		PluralName = "Male radiation jackets";
		ItemDescription = "Lined with lead to keep out radiation. A vest can't be worn over it.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D) Resources.Load("Images/Equippables/Clothing/maleRadiationJacket", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 120;
		ItemConsumable = false;
		// Worn gear loses health when the player is hit.
		ItemDegradable = true;
		ItemMaxHealth = 2000;
		CurrentHealth = ItemMaxHealth;

		// wearable attributes
		ItemWearable = true;
		InventoryItemTypeObject = InventoryItemType.Clothing;
		InventoryClothingItemSlot = InventoryClothingSlot.Torso;
		InventoryClothingItemType = InventoryClothingType.Male;
		ArmorBonusWorn = 5;
		TempBonusWorn = 10;
		StaminaBonusWorn = 0;
		RadiationBonusWorn = 50;
		CanWearVestTooWithThis = false;
		DoesHideHairWhenWorn = false;

		ItemCraftable = true;
		CraftTimePer = 60.0f;
		CraftingTabType = "Male Clothing";

		Inventory_LeadBar lead = new Inventory_LeadBar();
		lead.ItemAmount = 4;
		ItemsNeededToCraft.Add(lead);
		Inventory_Cloth cloth = new Inventory_Cloth();
		cloth.ItemAmount = 4;
		ItemsNeededToCraft.Add(cloth);
		Inventory_String str = new Inventory_String();
		str.ItemAmount = 3;
		ItemsNeededToCraft.Add(str);
	}
}
