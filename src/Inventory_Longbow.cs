using UnityEngine;

/// <summary>
/// Longbow, a wooden bow that shoots the arrows in the inventory; the crosshair shows while it is held.
/// </summary>
public class Inventory_Longbow : Inventory_Item
{
	public Inventory_Longbow()
	{
		ItemID = 86;
		ItemName = "Longbow";
		PluralName = "Longbows";
		ItemDescription = "A tall wooden bow. Shoots arrows.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Weapons/longbow", typeof(Texture2D));

		// general attributes
		ItemIsStackable = false;

		ItemAmount = 1;

		ExperienceGainAmount = 60;

		ItemConsumable = false;
		ItemDegradable = true;
		ItemMaxHealth = 4000;
		CurrentHealth = ItemMaxHealth;

		ItemWearable = true;
		InventoryItemTypeObject = InventoryItemType.Bow;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 15.0f;
		CraftingTabType = "Weaponry";

		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 2;
		ItemsNeededToCraft.Add(logs);
		Inventory_String str = new Inventory_String();
		str.ItemAmount = 3;
		ItemsNeededToCraft.Add(str);

		// weapon attributes
		WeaponAnimationState = "AttackingBow";
		WeaponSecondaryAnimationState = string.Empty;

		fireTime = 1.5f;
		secondaryFireTime = 1.0f;
		fireStaminaCost = -10;

		DamageMultiplier = 3.0f;
		animParam = 1.0f;

		TagsUsableWith.Add("enemy");
	}

	public override void setAnimParam()
	{
		animParam = 1.0f;
	}
}
