/*
 * Defines bone shard, ID 106, a stackable raw material with no recipe; CrushedBone's recipe asks
 * for three of these together with one pestle and mortar.
 */
using UnityEngine;

public class Inventory_BoneShard : Inventory_Item {

	public Inventory_BoneShard(){
		ItemID = 106;
		ItemName = "Bone shard";
		PluralName = "Bone shards";
		ItemDescription = "Useful when crushed.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D) Resources.Load("Images/Materials/boneShard",typeof(Texture2D));
		ItemIsStackable = true;
		ItemAmount = 1;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
	}
}
