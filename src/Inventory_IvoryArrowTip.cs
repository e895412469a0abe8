/*
 * Defines the ivory arrow tip, ID 133, a stackable item worth 25 experience with CraftTimePer 5.
 */
using UnityEngine;

/// <summary>
/// One ivory tusk crafts five tips on the Materials tab.
/// </summary>
public class Inventory_IvoryArrowTip : Inventory_Item {

	public Inventory_IvoryArrowTip () {
		ItemID = 133;
		ItemName = "Ivory arrow tip";
		PluralName = "Ivory arrow tips";
		ItemDescription = "Makes arrows more lethal.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ivoryTip",typeof(Texture2D));
		ItemIsStackable=true;
		ItemAmount = 1;
		ExperienceGainAmount = 25;	
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemCraftable = true;
		CraftTimePer = 5;
		CraftingTabType = "Materials";
		// Building the tusk ingredient runs its own constructor, including its texture load, each
		// time an ivory arrow tip is created.
		Inventory_IvoryTusk ivoryTusk = new Inventory_IvoryTusk ();
		ivoryTusk.ItemAmount = 1;
		ItemsNeededToCraft.Add (ivoryTusk);
		AmountCrafted = 5;
	}
}
