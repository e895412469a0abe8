/*
 * Defines the iron pickaxe head, ID 28, crafted on the Iron tab from three iron ingots with
 * CraftTimePer 5 and 40 experience. AmountCrafted is not set here, so the yield is whatever
 * Inventory_Item leaves it at.
 */
using UnityEngine;

public class Inventory_IronPickaxeHead : Inventory_Item {

	public Inventory_IronPickaxeHead () {
		ItemID = 28;
		ItemName = "Iron pickaxe head";
		PluralName = "Iron pickaxe heads";
		ItemDescription = "Used for making pickaxes";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironPickaxeHead",typeof(Texture2D));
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
		ironIngot.ItemAmount = 3;
		ItemsNeededToCraft.Add (ironIngot);
	}
}
