/*
 * Draws the equipped items into their equip cells and formats an equip slot's item as an
 * "ID;amount;health" string. Refresh runs on Start and can be called again after the equipment
 * changes. For each index i it finds the image object named "EquipCellItemImage i" and uses
 * itemHealthBars[i]. Both must therefore exist for every equip slot.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerEquipPrefab : MonoBehaviour {
	public GameObject[] itemHealthBars;
	
	private float progressBarFullSize = 0.049167500f;
	
	void Start(){
		Refresh();
	}

	public void Refresh(){
		List<Inventory_Item> equipItems = InventoryItemFunctions.GetEquipItems();
		for(int i = 0;i < equipItems.Count;i++){
			Inventory_Item item = equipItems[i];
			if(item.ItemName != "empty"){
				GameObject.Find("EquipCellItemImage " + i).GetComponent<GUITexture>().texture = item.ItemTexture;
				itemHealthBars[i].SetActive(item.ItemDegradable);
				if(item.ItemDegradable){
					// The casts avoid integer division. For example, 30 of 60 health gives 0.5 and
					// an x scale of 0.02458375.
					float perc = (float)item.CurrentHealth/(float)item.ItemMaxHealth;
					Transform healthBarTransform = itemHealthBars[i].transform.FindChild("CellHealthBar").transform;
					healthBarTransform.localScale = new Vector3(perc * progressBarFullSize, 1.3715250f, 0.62265f);
				}
			}
			else{
				// A slot with an "empty" item clears its image and hides its health bar.
				GameObject.Find("EquipCellItemImage " + i).GetComponent<GUITexture>().texture = null;
				itemHealthBars[i].SetActive(false);
			}
		}
	}

	public string GetThisInventoryItemString(int _buttonNumber){
		// _buttonNumber indexes the list from GetEquipItems directly, so a number outside that
		// list throws.
		Inventory_Item item = InventoryItemFunctions.GetEquipItems()[_buttonNumber];
		return item.ItemID + ";" + item.ItemAmount + ';' + item.CurrentHealth;
	}
}
