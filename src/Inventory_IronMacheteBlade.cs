/*
 * Defines the iron machete blade, ID 65, a stackable part crafted on the Iron tab with
 * CraftTimePer 5 and 40 experience.
 */
using UnityEngine;

/// <summary>
/// Crafted from five iron ingots.
/// </summary>
public class Inventory_IronMacheteBlade : Inventory_Item {

	/// <summary>
	/// Like the other Iron-tab parts, it leaves AmountCrafted at the Inventory_Item default, while
	/// the nail and the arrow tip set it to 5.
	/// </summary>
	public Inventory_IronMacheteBlade () {
		ItemID = 65;
		ItemName = "Iron machete blade";
		PluralName = "Iron machete blades";
		ItemDescription = "Used for making machetes.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironMacheteBlade",typeof(Texture2D));
		ExperienceGainAmount=40;
		ItemIsStackable=true;
		ItemAmount = 1;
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
