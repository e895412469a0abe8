/*
 * Treats every child of this object as a weapon model and hides them all in Awake. The shown model
 * is the child named "WORN_" plus the equipped item's name. WeapWeapon hides the previous model
 * before showing the new one. An item with no matching child leaves no model shown.
 */
using UnityEngine;

public class WeaponHolder : MonoBehaviour {

    public GameObject CurrentWeaponObject;
    public Inventory_Item CurrentWeapon;
    private Transform _transform;

    public GameObject[] weaponObjectArray;

    public GameObject ArrowHolder;
    
	void Awake () {

        _transform = transform;

        // The array is sized from the child count before FindAddAllWeapons fills it, so children
        // added later are never found.
        weaponObjectArray = new GameObject[_transform.childCount];

        FindAddAllWeapons();


        CurrentWeapon = new Inventory_Empty();
        // Starts with an empty item. Its matching model, if any, stays hidden until WeapWeapon
        // runs.
        CurrentWeaponObject = FindWeaponObjectByName("WORN_" + CurrentWeapon.ItemName);

	}

    void FindAddAllWeapons() {
        int i = 0;
        foreach (Transform child in _transform) {
            weaponObjectArray[i] = child.gameObject;
            weaponObjectArray[i].SetActive(false);
            i++;
        }
    }

    /// <summary>
    /// Returns the first child with exactly that name, or null.
    /// </summary>
    GameObject FindWeaponObjectByName(string _name) {
        foreach (GameObject child in weaponObjectArray) {
            if (child.name == _name) {
                return child;
            }
        }
        return null;
    }

    public void WeapWeapon(Inventory_Item _item) {

        if (CurrentWeaponObject != null) {
            CurrentWeaponObject.SetActive(false);
        }

        CurrentWeapon = _item;

        CurrentWeaponObject = FindWeaponObjectByName("WORN_" + _item.ItemName);
        if (CurrentWeaponObject != null) {
            CurrentWeaponObject.SetActive(true);
        }
    }
}
