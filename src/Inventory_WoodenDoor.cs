/*
 * Defines the wooden door, ID 39, a stackable, takeable deployable in the Building tab made from
 * three wood logs.
 */
using UnityEngine;

public class Inventory_WoodenDoor : Inventory_Item {
	
	public Inventory_WoodenDoor() {

        ItemID = 39;
        ItemName = "Wooden door";
        PluralName = "Wooden doors";
		ItemDescription = "A wooden door.";
        ItemMainUsageButton = string.Empty;
		
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/Building/woodenDoor", typeof(Texture2D));
		// Replaced below by 80, so the value left after construction is 80, not 25.
		ExperienceGainAmount = 25;
		
		ItemIsStackable	= true;
		ItemAmount = 1;
		
		ItemConsumable = true;
		// This second assignment is the one that stands.
		ExperienceGainAmount = 80;
		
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
		
		isTakeable = true;
		
	}
	
	
	
}
