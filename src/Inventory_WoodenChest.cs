/*
 * Defines the wooden chest, a non-stackable, takeable deployable with CanStoreItems set, crafted
 * from five wood logs in 15 seconds.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 40
//	Building Item! Wooden Chest!
//====================================================
public class Inventory_WoodenChest : Inventory_Item {
	public Inventory_WoodenChest() {

        ItemID = 40;
        ItemName = "Wooden chest";
        PluralName = "Wooden chests";
		ItemDescription = "Storage for your items.";
        ItemMainUsageButton = string.Empty;
		
        // Fixed icon path, not derived from ItemName.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/woodenChest", typeof(Texture2D));
		
		
		ItemIsStackable	= false;
		ItemAmount = 1;
		ExperienceGainAmount = 20;
		
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		ItemWornOn = string.Empty;
		
		// Only this item sets CanStoreItems among the items in these files.
		CanStoreItems = true;
        InventoryItemTypeObject = InventoryItemType.Deployable;
		
		ItemCraftable = true;
		CraftTimePer = 15f;
		CraftingTabType = "Miscellaneous";
		
		
		
		Inventory_WoodLogs WLog = new Inventory_WoodLogs();
		// ItemAmount 5 on this fresh log instance is the required count.
		WLog.ItemAmount = 5;
		ItemsNeededToCraft.Add(WLog);
		
		isTakeable = true;
		
		fireTime = 0.5f;
	}
    
}
