/*
 * Defines a component whose Start and Update hooks have empty bodies, so it adds no per-frame
 * behaviour.
 */
using UnityEngine;

public class CraftingMainPanelScrolling : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
