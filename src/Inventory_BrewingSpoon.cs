/*
 * Defines the brewing spoon, ID 108, a stackable, degradable tool crafted on the Steel tab from
 * two steel ingots, with CraftTimePer 5 and 20 experience.
 */
using UnityEngine;

public class Inventory_BrewingSpoon : Inventory_Item {

	public Inventory_BrewingSpoon () {
		ItemID = 108;
		ItemName = "Brewing spoon";
		PluralName = "Brewing spoons";
		ItemDescription = "Used on brewing cauldrons.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/brewingSpoon",typeof(Texture2D));
		ExperienceGainAmount=20;
		ItemIsStackable=true;
		ItemAmount = 1;
		ItemConsumable=false;
		ItemDegradable = true;
		ItemMaxHealth = 600;
		// This must follow the ItemMaxHealth assignment, so a new spoon starts at the full 600.
		CurrentHealth = ItemMaxHealth;
		ItemWearable = false;
		ItemCraftable = true;
		CraftTimePer = 5;
		CraftingTabType = "Steel";
		Inventory_SteelIngot steelIngot = new Inventory_SteelIngot ();
		steelIngot.ItemAmount = 2;
		ItemsNeededToCraft.Add (steelIngot);
	}
}
