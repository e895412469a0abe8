/*
 * Turns a single-touch tap or a left mouse press on this checkbox's GUITexture into a setting
 * choice for its parent group. Clicked hands thisSetting to the first setting component found on
 * the parent, in a fixed order, and that group's ChangeSetting redraws the ticks and applies or
 * saves the value.
 */
using UnityEngine;

public class SettingCheckbox : MonoBehaviour
{
	private int isTicked;
	private Transform _transform;
	
	/// <summary>
	/// Must match a value the parent group tests for, such as "On"; any other string unticks every
	/// box.
	/// </summary>
	public string thisSetting = string.Empty;		
	
	void Awake ()
	{
		_transform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		HandleInput();
	}
	
	void HandleInput()
	{
		// Exactly one touch is handled as a tap; with zero or several touches, the mouse button is
		// checked instead.
		if(Input.touchCount == 1)
		{
			Touch myTouch = Input.touches[0];
			
			if (myTouch.phase == TouchPhase.Began)
			{
				if(GetComponent<GUITexture>().HitTest(myTouch.position))
					Clicked();
			}
		}
		else if(Input.GetMouseButtonDown( 0))
		{
			if(GetComponent<GUITexture>().HitTest(Input.mousePosition))
				Clicked();
		}
	}


	//pass this checkbox's setting to the setting group it belongs to
	void Clicked()
	{
		if(_transform.parent.GetComponent<GrassDensity>() != null)
			_transform.parent.GetComponent<GrassDensity>().ChangeSetting(thisSetting);
		else if(_transform.parent.GetComponent<GraphicsQuality>() != null)
			_transform.parent.GetComponent<GraphicsQuality>().ChangeSetting(thisSetting);
		else if(_transform.parent.GetComponent<FogSetting>() != null)
			_transform.parent.GetComponent<FogSetting>().ChangeSetting(thisSetting);
		else if(_transform.parent.GetComponent<WaterSetting>() != null)
			_transform.parent.GetComponent<WaterSetting>().ChangeSetting(thisSetting);
		else if(_transform.parent.GetComponent<ParticleSetting>() != null)
			_transform.parent.GetComponent<ParticleSetting>().ChangeSetting(thisSetting);
		else if(_transform.parent.GetComponent<AutoAttackSetting>() != null)
			_transform.parent.GetComponent<AutoAttackSetting>().ChangeSetting(thisSetting);

	}
}
