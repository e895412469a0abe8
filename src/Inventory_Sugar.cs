/*
 * Defines sugar cane, ID 135, a stackable, non-craftable material with HungerHealAmount 3 and an
 * icon from Images/Materials/sugarcane. It sets no item type.
 */
using UnityEngine;


public class Inventory_Sugar : Inventory_Item {
	
	public Inventory_Sugar () {


        ItemID = 135;
        ItemName = "Sugar cane";
        PluralName = "Sugar canes";
		ItemDescription = "Useful crafting resource.";
        ItemMainUsageButton = string.Empty;
		
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/sugarcane", typeof(Texture2D));
		
		ItemIsStackable = true;
		ItemAmount = 1;

		ItemConsumable = false;
		HungerHealAmount = 3;

		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		
		fireTime = 0.75f;
		
		// The item is not craftable, and no ingredients are added.
		ItemCraftable = false;
		
	}		

}
