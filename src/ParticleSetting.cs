/*
 * Shows the stored particle choice as a ticked checkbox and saves any Off or On choice. Start and
 * ChangeSetting both go through DoCheckboxes, so Off, even when read from storage on load, also
 * sets the weather to "none" when a _WeatherManager exists.
 */
using UnityEngine;

public class ParticleSetting : MonoBehaviour
{
	public GameObject[] Checkboxes;
	
	public string currentSetting = string.Empty;
	
	// Use this for initialization
	void Start () 
	{
		DoCheckboxes(GameMemory.GetString(string.Empty, "ParticleSetting"));
	}
	
	public void ChangeSetting(string setting)
	{
		currentSetting = setting;
		DoCheckboxes(currentSetting);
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
			GameMemory.Set(string.Empty, "ParticleSetting", "Off");
			Checkboxes[0].transform.FindChild("Tick").GetComponent<GUITexture>().enabled = true;
			
			
			// Weather is only cleared here; choosing On does not restore it.
			if(GameObject.Find("_WeatherManager") != null)
			{
				GameObject.Find("_WeatherManager").GetComponent<WeatherController>().ChangeWeather("none");
			}
		}
		else if(currentSetting == "On")
		{
			GameMemory.Set(string.Empty, "ParticleSetting", "On");
			Checkboxes[1].transform.FindChild("Tick").GetComponent<GUITexture>().enabled = true;
		}
	}
}
