using UnityEngine;

/// <summary>
/// Brew base, a vial of crushed bone that every other brew is made from. It is not drunk itself.
/// </summary>
public class Inventory_BrewBase : Inventory_Item
{
	public Inventory_BrewBase()
	{
		ItemID = 1;
		ItemName = "Brew base";
		PluralName = "Brew bases";
		ItemDescription = "The base of every brew.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/brewBase", typeof(Texture2D));

		// general attributes
		ItemIsStackable = true;

		ItemAmount = 1;

		ExperienceGainAmount = 20;

		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;

		ItemWearable = false;
		InventoryItemTypeObject = InventoryItemType.None;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 10.0f;
		CraftingTabType = "Brews";

		Inventory_GlassVial vial = new Inventory_GlassVial();
		vial.ItemAmount = 1;
		ItemsNeededToCraft.Add(vial);
		Inventory_CrushedBone bone = new Inventory_CrushedBone();
		bone.ItemAmount = 2;
		ItemsNeededToCraft.Add(bone);

		AmountCrafted = 1;
	}
}
