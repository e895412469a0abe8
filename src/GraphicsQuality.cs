/*
 * Shows the stored graphics quality as one of three ticked checkboxes and applies a clicked
 * quality to the main camera. Start only redraws and saves. ChangeSetting sets a flag that the
 * next LateUpdate consumes, passing the quality to the camera's OrbitCamera and switching the
 * antialiasing, sun shaft and bloom effects.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class GraphicsQuality : MonoBehaviour
{
	public GameObject[] Checkboxes;
	
	public string currentSetting = string.Empty;

	bool isDueSettingChange;
	
	// Use this for initialization
	void Start () 
	{
		DoCheckboxes(GameMemory.GetString(string.Empty,"GraphicsSetting"));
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
		
		// When the main camera has no OrbitCamera, nothing is applied, and because the flag is
		// already cleared the change is not retried.
		if(Camera.main.GetComponent<OrbitCamera>() != null)
		{
			Camera.main.GetComponent<OrbitCamera>().SetQuality(currentSetting);

			// The three effects are enabled only for High on platforms other than Android; Medium,
			// Low, or High on Android turn them off.
			if(currentSetting == "High" && Application.platform != RuntimePlatform.Android)
			{
				Camera.main.GetComponent<Antialiasing>().enabled = true;
				Camera.main.GetComponent<SunShafts>().enabled = true;
				Camera.main.GetComponent<BloomOptimized>().enabled = true;
			}
			else
			{
				Camera.main.GetComponent<Antialiasing>().enabled = false;
				Camera.main.GetComponent<SunShafts>().enabled = false;
				Camera.main.GetComponent<BloomOptimized>().enabled = false;
			}
		}
	}
	
	void DoCheckboxes(string currentSetting)
	{
		//turn them all off
		for(int i = 0; i < Checkboxes.Length; i++)
			Checkboxes[i].transform.FindChild("Tick").
				GetComponent<GUITexture>().enabled = false;
			
		
		//hard coded checkbox names
		if(currentSetting == "Low")
		{
			GameMemory.Set(string.Empty, "GraphicsSetting", "Low");
			Checkboxes[0].transform.FindChild("Tick").GetComponent<GUITexture>().enabled = true;
		}
		else if(currentSetting == "Medium")
		{
			GameMemory.Set(string.Empty, "GraphicsSetting", "Medium");
			Checkboxes[1].transform.FindChild("Tick").GetComponent<GUITexture>().enabled = true;
		}
		else if(currentSetting == "High")
		{
			GameMemory.Set(string.Empty, "GraphicsSetting", "High");
			Checkboxes[2].transform.FindChild("Tick").GetComponent<GUITexture>().enabled = true;
		}
	}
}
