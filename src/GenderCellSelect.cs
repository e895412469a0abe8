/*
 * When it receives a ButtonAction message, passes its genderCell string to the gender select
 * panel's SetNewGender.
 */
using UnityEngine;

public class GenderCellSelect : MonoBehaviour {
	
	public string genderCell;
	
	void ButtonAction(){
		Action();
	}
	
	void Action(){
		GameObject.FindWithTag("GenderSelectPanel").GetComponent<GenderSelectPanelPrefab>().SetNewGender(genderCell);
	}
}
