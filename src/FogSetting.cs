/*
 * Keeps the fog checkbox group in step with the stored fog choice and applies a clicked choice to
 * the scene's fog. Start only redraws ticks and saves, so the stored value is not applied to
 * RenderSettings at load. ChangeSetting also raises a flag that the next LateUpdate clears.
 */
using UnityEngine;

public class FogSetting : MonoBehaviour
{
	public GameObject[] Checkboxes;
	
	public string currentSetting = string.Empty;

	bool isDueSettingChange;
	
	// Use this for initialization
	void Start () 
	{
		DoCheckboxes(GameMemory.GetString(string.Empty,"FogSetting"));
	}
	
	public void ChangeSetting(string setting)
	{
		currentSetting = setting;
		DoCheckboxes(currentSetting);
		isDueSettingChange = true;
	}

	void LateUpdate()
	{
		if(!isDueSettingChange)
			return;
		
		isDueSettingChange = false;
		
		// Only "On" enables fog; "Off" or any other string turns it off.
		if(currentSetting == "On")
		{
			RenderSettings.fog = true;
		}
		else
		{
			RenderSettings.fog = false;
		}
	}

	void DoCheckboxes(string currentSetting)
	{
		//turn them all off
		for(int i = 0; i < Checkboxes.Length; i++)
			Checkboxes[i].transform.FindChild("Tick").
				GetComponent<GUITexture>().enabled = false;
			
		
		//hard coded checkbox names
		if(currentSetting == "Off")
		{
			GameMemory.Set(string.Empty, "FogSetting", "Off");
			Checkboxes[0].transform.FindChild("Tick").GetComponent<GUITexture>().enabled = true;
		}
		else if(currentSetting == "On")
		{
			GameMemory.Set(string.Empty, "FogSetting", "On");
			Checkboxes[1].transform.FindChild("Tick").GetComponent<GUITexture>().enabled = true;
		}
	}
}
