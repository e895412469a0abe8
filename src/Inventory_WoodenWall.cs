/*
 * Defines the wooden wall, ID 27, a stackable Building-tab deployable made from five wood logs. It
 * gives 38 experience, the most among the wall items.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 27
//	Building Item! Wooden Wall
//====================================================
public class Inventory_WoodenWall : Inventory_Item {
	public Inventory_WoodenWall() {

        ItemID = 27;
        ItemName = "Wooden wall";
        PluralName = "Wooden walls";
		ItemDescription = "A wooden wall for building.";
        ItemMainUsageButton = string.Empty;
		
        // The woodenWall icon is shared by the door, low and window wall items.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/Building/woodenWall", typeof(Texture2D));
		
		ItemIsStackable	= true;
		ItemAmount = 1;
		ExperienceGainAmount = 38;
		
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
		WLog.ItemAmount = 5;
		ItemsNeededToCraft.Add (WLog);
		
		
		fireTime = 0.5f;
	}
	
	
	
}
