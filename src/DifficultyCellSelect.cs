/*
 * Holds a difficulty cell name and routes any ButtonAction message it receives to Action.
 */
using UnityEngine;

public class DifficultyCellSelect : MonoBehaviour {
	
	public string difficultyCell;

	void ButtonAction(){
		Action();
	}
	
	void Action(){
	}
}
