/*
 * Defines the iron hammer head, ID 29, crafted on the Iron tab from one iron ingot with
 * CraftTimePer 5 and 40 experience. AmountCrafted is not set here, so the yield is whatever
 * Inventory_Item leaves it at.
 */
using UnityEngine;

public class Inventory_IronHammerHead : Inventory_Item {

	public Inventory_IronHammerHead () {
		ItemID = 29;
		ItemName = "Iron hammer head";
		PluralName = "Iron hammer heads";
		ItemDescription = "Used for making hammers.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironHammerHead",typeof(Texture2D));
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
		ironIngot.ItemAmount = 1;
		ItemsNeededToCraft.Add (ironIngot);
	}
}
