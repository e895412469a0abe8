/*
 * Defines the cloth bed, a non-stackable deployable marked consumable and takeable, crafted in 5
 * seconds from three cloth.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 166
//	Building Item! Cloth Bed
//====================================================

public class Inventory_ClothBed : Inventory_Item {
	
	public Inventory_ClothBed() {

        ItemID = 166;
        ItemName = "Cloth bed";
        PluralName = "Cloth beds";
		ItemDescription = "Warm and comfortable but temporary.";
        ItemMainUsageButton = string.Empty;
		
        // The icon path is a fixed string rather than derived from ItemName, so renaming the item
        // does not change the loaded asset.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/clothBed", typeof(Texture2D));
		
		ItemIsStackable	= false;
		ItemAmount = 1;
		ExperienceGainAmount = 30;
		
		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Deployable;
		
		ItemCraftable = true;
		CraftTimePer = 5f;
		CraftingTabType = "Miscellaneous";
		
		isTakeable = true;
		
		Inventory_Cloth Cloth = new Inventory_Cloth();
		// ItemAmount on the ingredient instance carries the required quantity, here 3.
		Cloth.ItemAmount = 3;
		ItemsNeededToCraft.Add (Cloth);
		
		fireTime = 0.5f;
	}
	
}
