/*
 * Defines the wooden window wall, ID 36, a stackable Building-tab deployable made from three wood
 * logs in 10 seconds.
 */
using UnityEngine;

public class Inventory_WoodenWindowWall : Inventory_Item {
	
	public Inventory_WoodenWindowWall() {

        ItemID = 36;
        ItemName = "Wooden window wall";
        PluralName = "Wooden window walls";
		ItemDescription = "A wooden wall with a window.";
        ItemMainUsageButton = string.Empty;
		
        // Same woodenWall asset as the other wall items, so it has no icon of its own.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/Building/woodenWall", typeof(Texture2D));
		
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
		WLog.ItemAmount = 3;
		ItemsNeededToCraft.Add(WLog);
		
		
		fireTime = 0.5f;
	}
	
	
	
}
