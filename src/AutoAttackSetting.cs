/*
 * Keeps the auto-attack checkbox group showing the saved choice. Start passes the stored value and
 * ChangeSetting passes a clicked one to DoCheckboxes, which clears every tick, then ticks and
 * saves the match.
 */
using UnityEngine;

public class AutoAttackSetting : MonoBehaviour
{
	public GameObject[] Checkboxes;
	
	public string currentSetting = string.Empty;
	
	// Use this for initialization
	void Start () 
	{
		DoCheckboxes(GameMemory.GetString(string.Empty,"AutoAttackSetting"));
	}
	
	public void ChangeSetting(string setting)
	{
		currentSetting = setting;
		DoCheckboxes(currentSetting);
	}
	
	/// <summary>
	/// Any value other than "Off" or "On", such as nothing stored yet, leaves every box unticked
	/// and saves nothing.
	/// </summary>
	void DoCheckboxes(string currentSetting)
	{
		//turn them all off
		for(int i = 0; i < Checkboxes.Length; i++)
			Checkboxes[i].transform.FindChild("Tick").
				GetComponent<GUITexture>().enabled = false;
			
		
		//hard coded checkbox names
		if(currentSetting == "Off")
		{
			GameMemory.Set(string.Empty, "AutoAttackSetting", "Off");
			Checkboxes[0].transform.FindChild("Tick").GetComponent<GUITexture>().enabled = true;
		}
		else if(currentSetting == "On")
		{
			GameMemory.Set(string.Empty, "AutoAttackSetting", "On");
			Checkboxes[1].transform.FindChild("Tick").GetComponent<GUITexture>().enabled = true;
		}
	}
}
