using UnityEngine;

/// <summary>
/// Smelts in a deployed forge. Interacting takes one of the held Smeltable item (tagged "forge")
/// from its hot-bar slot; after its TimeToCook the smelted item goes into the bag with Smelting
/// experience. One item smelts at a time.
/// </summary>
public class Forge_Smelt : MonoBehaviour {

	private Inventory_Item smeltingItem;
	private float finishTime;

	public bool checkIfBusy(){
		return smeltingItem != null;
	}

	void ActivateObject(){
		if(checkIfBusy()){
			ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You are already using this") + ".");
			return;
		}
		Inventory_Item heldItem = InventoryItemFunctions.GetSelectedConstantInventoryItem();
		if(heldItem.InventoryItemTypeObject != Inventory_Item.InventoryItemType.Smeltable || !heldItem.TagsUsableWith.Contains("forge")){
			ChatFunctions.AddChatMessage("game", Languages.instance.Translate("Nothing interesting happens") + ".");
			return;
		}
		InventoryItemFunctions.SetInventoryItems(InventoryItemFunctions.RemoveInventoryItemAtSlotNumber(InventoryItemFunctions.GetInventoryItems(), InventoryItemFunctions.GetSelectedConstantInventoryCellNum(), 1));
		UIFunctions.RefreshInventoryPanelItems();
		UIFunctions.RefreshConstantInventory();
		WeaponController.instance.WearWeapon(InventoryItemFunctions.GetSelectedConstantInventoryItem());

		smeltingItem = heldItem;
		finishTime = Time.time + heldItem.TimeToCook;
		ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You started to smelt") + " " + heldItem.ItemName + ".");
	}

	void Update(){
		if(smeltingItem == null || Time.time < finishTime){
			return;
		}
		Inventory_Item smeltedItem = smeltingItem.ItemAfterCooked;
		if(!InventoryItemFunctions.CheckIfInventoryItemCanBeAddedToPlayerInventory(smeltedItem)){
			return;
		}
		InventoryItemFunctions.AddItemToInventory(smeltedItem);
		ChatFunctions.AddChatMessage("game", smeltingItem.ItemName + " " + Languages.instance.Translate("has been smelted") + ".");

		// Ores carry no experience of their own; the ingot's value is the smelting reward.
		int experience = smeltingItem.ExperienceGainAmount > 0 ? smeltingItem.ExperienceGainAmount : smeltedItem.ExperienceGainAmount;
		if(experience > 0){
			PlayerLevelFunctions.AddPlayerExperience("Smelting", experience);
		}
		smeltingItem = null;
	}
}
