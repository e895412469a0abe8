/*
 * Defines wooden stairs, ID 84, a stackable Building-tab deployable that shares its description
 * and icon with Inventory_WoodenSlopes but costs fifteen wood logs.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 84
//	A set of stairs for buildings.	
//====================================================
public class Inventory_WoodenStairs : Inventory_Item {
	public Inventory_WoodenStairs() {

        ItemID = 84;
        ItemName = "Wooden stairs";
        PluralName = "Wooden stairs";
		ItemDescription = "Used for upper level builing.";
        ItemMainUsageButton = string.Empty;
		
        // Same buildingSlopes asset as the slopes item.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/Building/buildingSlopes", typeof(Texture2D));
		
		ItemIsStackable	= true;
		ItemAmount = 1;
		ExperienceGainAmount = 32;
		
		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Deployable;
		
		ItemCraftable = true;
		CraftTimePer = 10f;
		CraftingTabType = "Building";
		
		
		Inventory_WoodLogs WLog = new Inventory_WoodLogs();
		// Fifteen logs, against five for the slopes, while the craft time is 10 seconds for both.
		WLog.ItemAmount = 15;
		ItemsNeededToCraft.Add(WLog);
		
		
		fireTime = 0.5f;
	}
	
	
	
}
