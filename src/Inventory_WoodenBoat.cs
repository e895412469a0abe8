/*
 * Defines the wooden boat, a non-stackable, takeable deployable that needs twenty wood logs and
 * twenty-eight iron nails, takes 10 seconds to craft under Miscellaneous, and is marked
 * RequiresFullVersion.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 91
//	Building Item! Wooden boat
//====================================================
public class Inventory_WoodenBoat : Inventory_Item {
	public Inventory_WoodenBoat() {

        ItemID = 91;
        ItemName = "Wooden boat";
        PluralName = "Wooden boats";
		ItemDescription = "Travel the waters.";
        ItemMainUsageButton = string.Empty;
		
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/woodenBoat", typeof(Texture2D));
		ExperienceGainAmount = 60;
		
		ItemIsStackable	= false;
		ItemAmount = 1;
		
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
		
		
		Inventory_WoodLogs WLog = new Inventory_WoodLogs();
		WLog.ItemAmount = 20;
		ItemsNeededToCraft.Add(WLog);
		
		Inventory_IronNail Nail = new Inventory_IronNail();
		// The 28 nails are the largest single ingredient count among these recipes.
		Nail.ItemAmount = 28;
		ItemsNeededToCraft.Add(Nail);
		
		// Among these items only the boat sets RequiresFullVersion, and this constructor just
		// records the flag.
		RequiresFullVersion = true;
		isTakeable = true;
		
		fireTime = 0.5f;
    }
	
}
