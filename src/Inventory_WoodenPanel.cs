/*
 * Defines the wooden panel, ID 20, a stackable Building-tab deployable made from five wood logs in
 * 10 seconds.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 20
//	Building Item! Wooden Panel
//====================================================

public class Inventory_WoodenPanel : Inventory_Item {
	public Inventory_WoodenPanel() {

        ItemID = 20;
        ItemName = "Wooden panel";
        PluralName = "Wooden panels";
		ItemDescription = "Handy for building.";
        ItemMainUsageButton = string.Empty;
		
        // Loads the buildingFoundation icon that Inventory_WoodenFoundation also uses, so the two
        // items show the same image.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/Building/buildingFoundation", typeof(Texture2D));
		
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
		// Five logs, the same count as Inventory_WoodenWall and Inventory_WoodenSlopes.
		WLog.ItemAmount = 5;
		ItemsNeededToCraft.Add(WLog);
		
		
		fireTime = 0.5f;
	}
	
	
	
}
