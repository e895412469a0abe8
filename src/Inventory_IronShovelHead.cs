/*
 * Defines the iron shovel head, ID 95, crafted on the Iron tab from five iron ingots with
 * CraftTimePer 5 and 40 experience. AmountCrafted is not set here, so the yield is whatever
 * Inventory_Item leaves it at.
 */
using UnityEngine;

public class Inventory_IronShovelHead : Inventory_Item {

	public Inventory_IronShovelHead () {
		ItemID = 95;
		ItemName = "Iron shovel head";
		PluralName = "Iron shovel heads";
		ItemDescription = "Used for making shovels.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironShovelHead",typeof(Texture2D));
		ItemIsStackable=true;
		ItemAmount = 1;
		ExperienceGainAmount=40;
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemCraftable = true;
		CraftTimePer = 5;
		CraftingTabType = "Iron";		
		Inventory_IronIngot ironIngot = new Inventory_IronIngot ();
		ironIngot.ItemAmount = 5;
		ItemsNeededToCraft.Add (ironIngot);
	}
}
