/*
 * Defines the sleeping bear fur, a non-stackable, takeable deployable crafted in 10 seconds from
 * one bear fur.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 34
//	Building Item! Sleeping bear fur
//====================================================
public class Inventory_SleepingBearFur : Inventory_Item {
	public Inventory_SleepingBearFur() {

        ItemID = 34;
        ItemName = "Sleeping bear fur";
        PluralName = "Sleeping bear furs";
		ItemDescription = "Warm and comfortable.";
        ItemMainUsageButton = string.Empty;
		
        // The icon path is fixed and its file name differs from the item name, so it must be
        // edited separately if the asset moves.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/sleepingFur", typeof(Texture2D));
		
		
		ItemIsStackable	= false;
		ItemAmount = 1;
		ExperienceGainAmount = 60;
		
		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Deployable;
		
		ItemCraftable = true;
		CraftTimePer = 10f;
		CraftingTabType = "Miscellaneous";
		
		isTakeable = true;
		
		// One ingredient instance with ItemAmount 1 forms the whole recipe.
		Inventory_BearFur Fur = new Inventory_BearFur();
		Fur.ItemAmount = 1;
		ItemsNeededToCraft.Add(Fur);
		
		fireTime = 0.5f;
	}
	
	
	
}
