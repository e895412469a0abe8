/*
 * Defines the glassblowing pipe, ID 103, a non-stackable, degradable tool crafted on the Iron tab
 * from two iron ingots, with CraftTimePer 2 and 30 experience.
 */
using UnityEngine;

public class Inventory_GlassblowingPipe : Inventory_Item {

	public Inventory_GlassblowingPipe () {
		ItemID = 103;
		ItemName = "Glassblowing pipe";
		PluralName = "Glassblowing pipes";
		ItemDescription = "Can be used for blowing glass.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/glassblowPipe",typeof(Texture2D));
		ItemIsStackable=false;
		ItemAmount = 1;
		ExperienceGainAmount=30;
		ItemConsumable=false;
		ItemDegradable=true;		
		ItemMaxHealth=3000;
		// This copies the 3000 just assigned, so it must stay after the ItemMaxHealth line.
		CurrentHealth = ItemMaxHealth;
		ItemWearable=false;
		ItemCraftable = true;
		CraftTimePer = 2;
		CraftingTabType = "Iron";		
		Inventory_IronIngot ironIngot = new Inventory_IronIngot ();
		ironIngot.ItemAmount = 2;
		ItemsNeededToCraft.Add (ironIngot);
		AmountCrafted = 1;
		DoesDeductWhenCrafted = false;		
	}
}
