/*
 * Defines the iron arrow tip, ID 74, crafted on the Iron tab from one iron ingot into five tips,
 * with CraftTimePer 2.
 */
using UnityEngine;

public class Inventory_IronArrowTip : Inventory_Item {

	public Inventory_IronArrowTip () {
		ItemID = 74;
		ItemName = "Iron arrow tip";
		PluralName = "Iron arrow tips";
		ItemDescription = "Makes arrows more lethal.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironTip",typeof(Texture2D));
		ExperienceGainAmount=80;
		ItemIsStackable=true;
		ItemAmount = 1;
		// This second assignment replaces the 80 set above, so each arrow tip ends with 12
		// experience.
		ExperienceGainAmount = 12;
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemCraftable = true;
		CraftTimePer = 2;
		CraftingTabType = "Iron";
		Inventory_IronIngot ironIngot = new Inventory_IronIngot ();
		ironIngot.ItemAmount = 1;
		ItemsNeededToCraft.Add (ironIngot);
		AmountCrafted = 5;
	}
}
