/*
 * Defines crushed bone, ID 105, crafted on the Materials tab from three bone shards plus one
 * pestle and mortar, with CraftTimePer 3, 5 experience and one unit per craft.
 */
using UnityEngine;

public class Inventory_CrushedBone : Inventory_Item {

	public Inventory_CrushedBone () {
		ItemID = 105;
		ItemName = "Crushed bone";
		PluralName = "Crushed bone";
		ItemDescription = "Base ingredient for any brew.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/crushedBone",typeof(Texture2D));
		ItemIsStackable=true;
		ItemAmount = 1;
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemCraftable = true;
		CraftTimePer = 3;	
		CraftingTabType = "Materials";	
		Inventory_BoneShard boneShard = new Inventory_BoneShard ();
		boneShard.ItemAmount = 3;
		// The pestle's own constructor builds a Stone ingredient for its recipe, so this recipe
		// list nests one level deeper.
		Inventory_PestleMortar pestle = new Inventory_PestleMortar ();
		pestle.ItemAmount = 1;
		ExperienceGainAmount = 5;
		ItemsNeededToCraft.Add (boneShard);
		ItemsNeededToCraft.Add (pestle);
		AmountCrafted = 1;
	}
}
