/*
 * Gives the player a dead mob's loot, one entry per call. Each entry reads "item;amount;tool",
 * where tool is ANY or the name of a tool type that must match the selected inventory item.
 */
using UnityEngine;
using System.Collections.Generic;

public class MobLoot : MonoBehaviour
{

	public List<string> ItemsAndAmounts;
	
	void ActivateObject ()
	{
		if (ItemsAndAmounts.Count > 0) {
			
			// A wrong tool or a living mob ends the call at the first entry; the loop moves to the
			// next entry only when the inventory does not accept the item.
			for (int i = 0; i < ItemsAndAmounts.Count; i++) {
					string[] stringSplit = ItemsAndAmounts [i].Split (";" [0]);
					Inventory_Item _thisItem = InventoryItemList.getItemClass (stringSplit [0]);
					
					_thisItem.ItemAmount = int.Parse (stringSplit [1]);
					
					string _neededToolTypeToGetLoot = stringSplit [2];
					
					if (_neededToolTypeToGetLoot == "ANY" || InventoryItemFunctions.GetSelectedConstantInventoryItem ().InventoryItemLootToolType.ToString () == _neededToolTypeToGetLoot) {
							
							if(!GetComponent<MobBrain>().IsDead){
								return;
							}
							
							if (InventoryItemFunctions.AddItemToInventory (_thisItem) != null) {
									string amountText = _thisItem.ItemName;
									if (_thisItem.ItemAmount > 1) {
											amountText = _thisItem.PluralName;
									}

									// When the taken entry leaves the list empty, the object is
									// retagged InactiveResource and deselected, so it no longer
									// offers interaction.
									ItemsAndAmounts.RemoveAt (i);

									if (ItemsAndAmounts.Count < 1) {
											transform.tag = "InactiveResource";
											GameObject.Find ("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController> ().DeselectInteractiveObject ();
											GetComponent<InworldItem> ().DeactivateHighlighted ();
									}

									ChatFunctions.AddChatMessage ("game", Languages.instance.Translate ("You got") + " " + _thisItem.ItemAmount.ToString () + " " + amountText + ".");
									return;
							}

					} else {
							ChatFunctions.AddChatMessage ("game", Languages.instance.Translate ("You need a tool to use this."));
							return;
					}
			}
			
		} else {
				ChatFunctions.AddChatMessage ("game", Languages.instance.Translate ("There is nothing here") + ".");
		}
	}
	
}
