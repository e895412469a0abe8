/*
 * Defines the cauldron, ID 109, crafted on the Iron tab from five iron ingots with CraftTimePer 10
 * and 50 experience; it does not degrade, so both health values stay 0.
 */
using UnityEngine;

public class Inventory_Cauldron : Inventory_Item {

	public Inventory_Cauldron () {
		ItemID = 109;
		ItemName = "Cauldron";
		PluralName = "Cauldrons";
		ItemDescription = "Used to craft a brewing cauldron.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/cauldron",typeof(Texture2D));
		ExperienceGainAmount=50;
		ItemIsStackable=true;
		ItemAmount = 1;
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemCraftable = true;
		CraftTimePer = 10;
		CraftingTabType = "Iron";
		Inventory_IronIngot ironIngot = new Inventory_IronIngot ();
		ironIngot.ItemAmount = 5;
		ItemsNeededToCraft.Add (ironIngot);
	}
}
