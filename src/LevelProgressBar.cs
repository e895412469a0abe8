/*
 * Holds a single public RefreshProgressBar method that takes a percentage.
 */
using UnityEngine;

public class LevelProgressBar : MonoBehaviour {

	public void RefreshProgressBar(float percentage){

	}

}
