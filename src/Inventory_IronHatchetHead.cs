/*
 * Defines the iron hatchet head, ID 30, crafted on the Iron tab from two iron ingots with
 * CraftTimePer 5 and 40 experience. AmountCrafted is not set here, so the yield is whatever
 * Inventory_Item leaves it at.
 */
using UnityEngine;

public class Inventory_IronHatchetHead : Inventory_Item {

	public Inventory_IronHatchetHead () {
		ItemID = 30;
		ItemName = "Iron hatchet head";
		PluralName = "Iron hatchet heads";
		ItemDescription = "Used for making hatchets.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironHatchetHead",typeof(Texture2D));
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
		ironIngot.ItemAmount = 2;
		ItemsNeededToCraft.Add (ironIngot);
	}
}
