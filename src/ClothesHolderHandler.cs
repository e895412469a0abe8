/*
 * Shows the clothing model for each of six equipment slots, hides the hair when a worn item
 * requires it, and writes the summed bonuses of the equipped items onto the Player component.
 * Start hides every child object, adds six null entries to CurrentWornObjects and then runs a full
 * refresh. A slot refresh hides the object last shown for that slot and shows the child whose name
 * equals the equipped item name from InventoryItemFunctions.GetEquipItems. The slots head, torso,
 * pants, shoes, mask and vest use indices 0 to 5 in both the equipment list and
 * CurrentWornObjects.
 */
using UnityEngine;
using System.Collections.Generic;

public class ClothesHolderHandler : MonoBehaviour
{

	private Transform myTransform;
	public GameObject[] clothingObjectArray;
	public GameObject hairGameObject;
	public List<GameObject> CurrentWornObjects;

	void Start ()
	{
		myTransform = transform;

		// The array is sized to the child count at Start, so children added later are never found
		// by name.
		clothingObjectArray = new GameObject[myTransform.childCount];
		FindAddAllClothes ();

		CurrentWornObjects = new List<GameObject> ();
        // The six placeholders must exist before the refresh, because each slot branch reads and
        // writes a fixed index from 0 to 5.
        for (int i = 0; i < 6; i++)
        {
            CurrentWornObjects.Add(null);
        }
		RefreshAllVisualClothing ();
	}

	void FindAddAllClothes ()
	{
		int i = 0;
		// Every child starts hidden, and the refresh shows again only the items equipped in a
		// slot.
		foreach (Transform child in myTransform) {
			clothingObjectArray [i] = child.gameObject;
			clothingObjectArray [i].SetActive (false);
			i++;
		}
	}

	GameObject FindClothingObjectByName (string _name)
	{
		// Returns the first child whose name equals the item name, or null when no child matches.
		foreach (GameObject child in clothingObjectArray) {
			if (child.name == _name) {
				return child;
			}
		}
		return null;
	}

	/// <summary>
	/// Each slot call also reruns the hair check and the bonus totals, so one full refresh runs
	/// each of them seven times.
	/// </summary>
	public void RefreshAllVisualClothing ()
	{
		RefreshSlotVisualClothing ("head");
		RefreshSlotVisualClothing ("torso");
		RefreshSlotVisualClothing ("pants");
		RefreshSlotVisualClothing ("shoes");
		RefreshSlotVisualClothing ("mask");
		RefreshSlotVisualClothing ("vest");
		CheckToHideHair ();
		CalculateAllBonuses ();
	}

	public void RefreshSlotVisualClothing (string _slotType)
	{
		List<Inventory_Item> slots = InventoryItemFunctions.GetEquipItems ();
		if (_slotType == "head") {

			// The old object is hidden even when the slot is now "empty", so an empty slot shows
			// nothing; the index keeps its reference until a new item is worn there.
			if (CurrentWornObjects [0] != null) {
				CurrentWornObjects [0].SetActive (false);
			}

			if (slots [0].ItemName != "empty") {
				FindClothingObjectByName (slots [0].ItemName).SetActive (true);
				CurrentWornObjects [0] = FindClothingObjectByName (slots [0].ItemName);
			}

		} else if (_slotType == "torso") {

			if (CurrentWornObjects [1] != null) {
				CurrentWornObjects [1].SetActive (false);
			}

			if (slots [1].ItemName != "empty") {
				FindClothingObjectByName (slots [1].ItemName).SetActive (true);
				CurrentWornObjects [1] = FindClothingObjectByName (slots [1].ItemName);
			}

		} else if (_slotType == "pants") {

			if (CurrentWornObjects [2] != null) {
				CurrentWornObjects [2].SetActive (false);
			}

			if (slots [2].ItemName != "empty") {
				FindClothingObjectByName (slots [2].ItemName).SetActive (true);
				CurrentWornObjects [2] = FindClothingObjectByName (slots [2].ItemName);
			}

		} else if (_slotType == "shoes") {

			if (CurrentWornObjects [3] != null) {
				CurrentWornObjects [3].SetActive (false);
			}

			if (slots [3].ItemName != "empty") {
				FindClothingObjectByName (slots [3].ItemName).SetActive (true);
				CurrentWornObjects [3] = FindClothingObjectByName (slots [3].ItemName);
			}

		} else if (_slotType == "mask") {

			if (CurrentWornObjects [4] != null) {
				CurrentWornObjects [4].SetActive (false);
			}
			
			if (slots [4].ItemName != "empty") {
				FindClothingObjectByName (slots [4].ItemName).SetActive (true);
				CurrentWornObjects [4] = FindClothingObjectByName (slots [4].ItemName);
			}

		} else if (_slotType == "vest") {

			if (CurrentWornObjects [5] != null) {
				CurrentWornObjects [5].SetActive (false);
			}

			if (slots [5].ItemName != "empty") {
				FindClothingObjectByName (slots [5].ItemName).SetActive (true);
				CurrentWornObjects [5] = FindClothingObjectByName (slots [5].ItemName);
			}

		}

		CheckToHideHair ();

		CalculateAllBonuses ();
	}

	void CheckToHideHair ()
	{
		List<Inventory_Item> slots = InventoryItemFunctions.GetEquipItems ();
		bool _checkIfHideHair = false;
		// The hair is hidden as soon as any equipped item has DoesHideHairWhenWorn set, and the
		// loop stops at the first such item.
		for (int i = 0; i < slots.Count; i++) {
			if (slots [i].DoesHideHairWhenWorn) {
				_checkIfHideHair = true;
				break;
			}
		}

		if (_checkIfHideHair) {
			hairGameObject.SetActive (false);
		} else {
			hairGameObject.SetActive (true);
		}
	}

	void CalculateAllBonuses ()
	{
		List<Inventory_Item> slots = InventoryItemFunctions.GetEquipItems ();

		int _cacheArmorBonus = 0;
		int _cacheTempBonus = 0;
		int _cacheStaminaBonus = 0;
		int _cacheRadiationBonus = 0;

		// Totals are rebuilt from zero over every equipped entry, so taking an item off lowers the
		// bonus on the next refresh; for example, armor values 2 and 3 set ArmorBonus to 5.
		for (int i = 0; i < slots.Count; i++) {
			_cacheArmorBonus += slots [i].ArmorBonusWorn;
			_cacheTempBonus += slots [i].TempBonusWorn;
			_cacheStaminaBonus += slots [i].StaminaBonusWorn;
			_cacheRadiationBonus += slots [i].RadiationBonusWorn;
		}


		// ARMOR
		GameObject.Find ("_PlayerManager").GetComponent<Player> ().ArmorBonus = _cacheArmorBonus;

		//TEMP
		GameObject.Find ("_PlayerManager").GetComponent<Player> ().TempBonus = _cacheTempBonus;

		//STAMINA
		GameObject.Find ("_PlayerManager").GetComponent<Player> ().StaminaBonus = _cacheStaminaBonus;

		// RADIATION
		GameObject.Find ("_PlayerManager").GetComponent<Player> ().RadiationBonus = _cacheRadiationBonus;
	}
}
