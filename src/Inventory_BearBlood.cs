using UnityEngine;

public class Inventory_BearBlood : Inventory_Item {

	/// <summary>
	/// Brew ingredient that cannot be crafted; a crafting time of zero matches that.
	/// </summary>
	public Inventory_BearBlood () {
		ItemID = 121;
		ItemName = "Bear blood";
		PluralName = "Bear blood";
		ItemDescription = "Useful ingredient for brews.";
		ItemMainUsageButton = "";
		// Resources.Load returns null when the asset path is missing, leaving the item without an
		// icon.
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/bearBlood",typeof(Texture2D));
		ItemIsStackable=true;
		ItemAmount = 1;
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		ItemCraftable = false;
		CraftTimePer = 0;
	}
}
