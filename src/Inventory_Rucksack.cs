/*
 * Defines the medium rucksack item with ID 4 as a single non-stackable unit. Unlike the other
 * items here, it sets no PluralName, item type or recipe.
 */
using UnityEngine;

//====================================================
//					Medium Rucksack		
//====================================================
public class Inventory_Rucksack : Inventory_Item {
	
	public Inventory_Rucksack () {
	
        ItemID = 4;
        ItemName = "Medium Rucksack";
		ItemDescription = "Used to hold extra items.";
        ItemMainUsageButton = string.Empty;
		
        // Removing the spaces gives Images/Equippables/Gear/MediumRucksack.
        ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Gear/" + ItemName.Replace(" ", ""), typeof(Texture2D));
		
		
		ItemIsStackable	= false;

		ItemAmount = 1;
		
		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		
		
	}
	
}
