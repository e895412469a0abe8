using UnityEngine;

// This script is attached to a parent prefab and sends "Toggle visible"
// functions back to its children that need them.
public class BottomBarConstantRelay : MonoBehaviour
{
	private ConstantInventoryPrefab invPrefab;
	private WeaponController wepController;	
	
	void Start()
	{
		invPrefab = GameObject.Find("ConstantInventory").GetComponent<ConstantInventoryPrefab>();
		wepController = GameObject.Find("_Controllers").GetComponent<WeaponController>();
	}
	
	// BottomBarConstantRelay
	public void ToggleVisible(bool _isVisible)
	{
		// Fire a refresh, for when player swaps items, the bottom bar is updated with the number
		if (_isVisible == true) {
			invPrefab.Refresh();
			
			// Wear the weapon of our current item slot
			int SelectedCellNum = invPrefab.SelectedCellNum;
			// SelectedCellNum must be within the normal inventory list, so the hotbar and
			// inventory must agree on cell count.
			Inventory_Item currItem = InventoryItemFunctions.GetInventoryItems((byte)SlotTypes.Normal)[SelectedCellNum];
			
			wepController.WearWeapon(currItem);
			
			// cancel any currently open bring in or bring out item
			if (GameObject.Find("PlayerHitCollider") != null) {
				GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().DeselectInteractiveObject();
			}
		}
	}

}
