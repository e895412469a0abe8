/*
 * Defines the iron nail, ID 92, a stackable part crafted on the Iron tab with CraftTimePer 2 and
 * 10 experience.
 */
using UnityEngine;

public class Inventory_IronNail : Inventory_Item {

	public Inventory_IronNail () {
		ItemID = 92;
		ItemName = "Iron nail";
		PluralName = "Iron nails";
		ItemDescription = "Can be used for crafting.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironNail",typeof(Texture2D));
		ItemIsStackable=true;
		ItemAmount = 1;
		ExperienceGainAmount=10;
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
		// One iron ingot yields five nails per craft, the same ratio as the iron arrow tip.
		AmountCrafted = 5;
	}
}
