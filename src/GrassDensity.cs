/*
 * Shows the grass density choice as one of four ticked checkboxes and passes it to the settings
 * manager. Unlike the other groups, Start goes through ChangeSetting, so the stored value is also
 * applied on the next LateUpdate. This class writes nothing to GameMemory itself.
 */
using UnityEngine;

public class GrassDensity : MonoBehaviour
{
	public GameObject[] Checkboxes;
	
	public string currentSetting = string.Empty;
	
	bool isDueSettingChange;
	
	// Use this for initialization
	void Start () 
	{
		ChangeSetting(GameMemory.GetString(string.Empty,"GrassDensity"));
	}
	
	public void ChangeSetting(string setting)
	{
		currentSetting = setting;
		
		isDueSettingChange = true;
		
		//turn them all off
		for(int i = 0; i < Checkboxes.Length; i++)
			Checkboxes[i].transform.FindChild("Tick").
				GetComponent<GUITexture>().enabled = false;
			
		
		//hard coded checkbox names
		if(currentSetting == "None")
		{
			Checkboxes[0].transform.FindChild("Tick").
				GetComponent<GUITexture>().enabled = true;
		}
		else if(currentSetting == "Low")
		{
			Checkboxes[1].transform.FindChild("Tick").
				GetComponent<GUITexture>().enabled = true;
		}
		else if(currentSetting == "Medium")
		{
			Checkboxes[2].transform.FindChild("Tick").
				GetComponent<GUITexture>().enabled = true;
			
		}
		else if(currentSetting == "High")
		{
			Checkboxes[3].transform.FindChild("Tick").
				GetComponent<GUITexture>().enabled = true;
		}
	}

	void LateUpdate()
	{
		if(!isDueSettingChange)
			return;
		
		isDueSettingChange = false;
		
		// If no _SettingsManager object exists that frame, the change is dropped without retry,
		// since the flag was already cleared.
		if(GameObject.Find("_SettingsManager") != null)
			GameObject.Find("_SettingsManager").GetComponent<SettingsManager>().
						SetGrassDensity(currentSetting, true);
	}
}
