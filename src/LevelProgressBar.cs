using UnityEngine;

public class LevelProgressBar : MonoBehaviour {

	/// <summary>
	/// Left empty, so calls with any percentage change nothing.
	/// </summary>
	public void RefreshProgressBar(float percentage){

	}

}
