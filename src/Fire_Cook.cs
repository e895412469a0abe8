using UnityEngine;

/// <summary>
/// Cooks on a deployed fire. Interacting takes one of the held cookable item (tagged "fire") from
/// its hot-bar slot; after its TimeToCook the cooked item goes into the bag with Cooking
/// experience. One item cooks at a time.
/// </summary>
public class Fire_Cook : MonoBehaviour {

	private Inventory_Item cookingItem;
	private float finishTime;

	public bool checkIfBusy(){
		return cookingItem != null;
	}

	void ActivateObject(){
		if(checkIfBusy()){
			ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You are already using this") + ".");
			return;
		}
		Inventory_Item heldItem = InventoryItemFunctions.GetSelectedConstantInventoryItem();
		if(!heldItem.isCookable || !heldItem.TagsUsableWith.Contains("fire")){
			ChatFunctions.AddChatMessage("game", Languages.instance.Translate("Nothing interesting happens") + ".");
			return;
		}
		InventoryItemFunctions.SetInventoryItems(InventoryItemFunctions.RemoveInventoryItemAtSlotNumber(InventoryItemFunctions.GetInventoryItems(), InventoryItemFunctions.GetSelectedConstantInventoryCellNum(), 1));
		UIFunctions.RefreshInventoryPanelItems();
		UIFunctions.RefreshConstantInventory();
		WeaponController.instance.WearWeapon(InventoryItemFunctions.GetSelectedConstantInventoryItem());

		cookingItem = heldItem;
		finishTime = Time.time + heldItem.TimeToCook;
		ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You started to cook") + " " + heldItem.ItemName + ".");
	}

	void Update(){
		if(cookingItem == null || Time.time < finishTime){
			return;
		}
		Inventory_Item cookedItem = cookingItem.ItemAfterCooked;
		// A steel bowl of water may boil away to nothing; the bowl itself comes back.
		if(cookedItem.ItemName != "empty"){
			if(!InventoryItemFunctions.CheckIfInventoryItemCanBeAddedToPlayerInventory(cookedItem)){
				return;
			}
			InventoryItemFunctions.AddItemToInventory(cookedItem);
		}
		if(cookingItem.isReusable != null && InventoryItemFunctions.AddItemToInventory(cookingItem.isReusable) != null){
			ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You take back your empty bowl") + ".");
		}
		ChatFunctions.AddChatMessage("game", cookingItem.ItemName + " " + Languages.instance.Translate("has been cooked") + ".");

		int experience = cookingItem.ExperienceGainAmount > 0 ? cookingItem.ExperienceGainAmount : cookedItem.ExperienceGainAmount;
		if(experience > 0){
			PlayerLevelFunctions.AddPlayerExperience("Cooking", experience);
		}
		cookingItem = null;
	}
}
