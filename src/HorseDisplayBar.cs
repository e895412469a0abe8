/*
 * Shows a percentage as text and as the X scale of a pivot bar. The bar stays up until hidden, or
 * for ten seconds when shown through ShowDisplayTemp.
 */
using UnityEngine;

public class HorseDisplayBar : MonoBehaviour {
	public GameObject HealthBarParent;
	public GameObject PivotBarObject;
	public GameObject TextObject;
	
	private float healthbarFullSize = 0.0491675f;
	/// <summary>
	/// -1 means no timed hide is pending.
	/// </summary>
	private float timeToHideDisplay = -1.0f;
	
	
	public void UpdateDisplay(int value){
		TextObject.GetComponent<GUIText>().text = value.ToString() + "%";
		
		// A value of 50 gives 0.5, so the bar's X scale becomes half of healthbarFullSize.
		float scale = value / 100.0f;
				
		PivotBarObject.transform.localScale= new Vector3(scale * healthbarFullSize, PivotBarObject.transform.localScale.y, PivotBarObject.transform.localScale.z);
	}
	
	public void ShowDisplayTemp(int value){
		timeToHideDisplay = Time.time + 10.0f;
		HealthBarParent.SetActive(true);
		UpdateDisplay(value);
	}
	
	public void ShowDisplay(int value){
		timeToHideDisplay = -1.0f;
		HealthBarParent.SetActive(true);
		UpdateDisplay(value);
	}
	
	public void HideDisplay(){
		timeToHideDisplay = -1.0f;
		HealthBarParent.SetActive(false);
	}

	private void FixedUpdate () {
		// ShowDisplay and HideDisplay set -1, which cancels any pending timed hide.
		if (timeToHideDisplay != -1.0f && timeToHideDisplay < Time.time){
			HideDisplay();
		}
	}
}
