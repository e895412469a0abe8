using UnityEngine;

/// <summary>
/// Iron pickaxe, a tool that mines rock and also works on enemies, building pieces and interactive
/// objects.
/// </summary>
public class Inventory_IronPickaxe:Inventory_Item{
	
	//Default constructor
	public Inventory_IronPickaxe(){
		//Base
		ItemID = 23;
		ItemName = "Iron pickaxe";
		PluralName = "Iron pickaxes";
		ItemDescription = "Strong, hand made pickaxe.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/ironPickaxe", typeof(Texture2D));
		ExperienceGainAmount = 60;
		ItemIsStackable = false;
		ItemAmount = 1;
		
		//Consumable
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 8000;
		CurrentHealth = ItemMaxHealth;
		
		// Damage multiplier 3.5 against the 8000-point durability shared by every iron item shown.
		DamageMultiplier = 3.5f;
		//Wearable
		ItemWearable = true;
		ItemWornOn = "";
		
		//Equippable
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		WeaponAnimationState = "AttackingPickaxe";
		WeaponSecondaryAnimationState = "";
		fireTime = 1.0f;
		secondaryFireTime = 1.0f;
		
		//Animation
		animParam = 1.0f;
		//length of item
		
		//Strings
		TagsUsableWith.Add ("enemy");
		// Tags listed here decide which tagged targets this tool can be used on.
		TagsUsableWith.Add ("rock");
		TagsUsableWith.Add ("BuildingFoundation");
		TagsUsableWith.Add ("BuildingWood");
		TagsUsableWith.Add ("Interactive");
		
		//Craftable
		ItemCraftable = true;
		CraftTimePer = 10.0f;
		CraftingTabType = "Tools";
		// The recipe takes one iron pickaxe head plus two wood logs.
		Inventory_IronPickaxeHead head = new Inventory_IronPickaxeHead();
		head.ItemAmount = 1;
		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 2;
		ItemsNeededToCraft.Add(head);
		ItemsNeededToCraft.Add(logs);
		
		// Negative stamina cost, as the other tools here use negative values.
		fireStaminaCost = -10;
		
	}	
	public override void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
	
}
