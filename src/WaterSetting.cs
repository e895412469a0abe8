/*
 * Keeps the water quality choice in memory. On Start the saved value ticks the matching checkbox,
 * and ChangeSetting saves and ticks a new choice. After a change, LateUpdate applies the choice
 * once to the object tagged Water, and only if such an object exists.
 */
using UnityEngine;

public class WaterSetting : MonoBehaviour
{
    public string currentSetting = string.Empty;
    public GameObject[] Checkboxes;
    private bool isDueSettingChange;

    private void Start()
    {
        // Only restores the ticks; currentSetting and the water mode stay unchanged until
        // ChangeSetting runs.
        DoCheckboxes(GameMemory.GetString(string.Empty, "WaterSetting"));
    }

    public void ChangeSetting(string setting)
    {
        currentSetting = setting;
        DoCheckboxes(currentSetting);
        isDueSettingChange = true;
    }

    /// <summary>
    /// The flag limits the search for the Water object to the LateUpdate after a change.
    /// </summary>
    private void LateUpdate()
    {
        if (!isDueSettingChange)
        {
            return;
        }
        isDueSettingChange = false;

        if (GameObject.FindWithTag("Water") != null)
        {
            // Low selects simple water; every other value, including an unknown one, selects
            // refractive.
            if (currentSetting == "Low")
            {
                GameObject.FindWithTag("Water").GetComponent<UnityStandardAssets.Water.Water>().waterMode = UnityStandardAssets.Water.Water.WaterMode.Simple;
            }
            else
            {
                GameObject.FindWithTag("Water").GetComponent<UnityStandardAssets.Water.Water>().waterMode = UnityStandardAssets.Water.Water.WaterMode.Refractive;
            }
        }
    }

    /// <summary>
    /// All ticks are cleared first. Then only Low at index 0 or High at index 1 is saved and
    /// ticked; any other value leaves every box unticked and the memory unchanged.
    /// </summary>
    private void DoCheckboxes(string currentSetting)
    {
        for (int i = 0; i < Checkboxes.Length; i++)
        {
            Checkboxes[i].transform.FindChild("Tick").GetComponent<GUITexture>().enabled = false;
        }
        if (currentSetting == "Low")
        {
            GameMemory.Set(string.Empty, "WaterSetting", "Low");
            Checkboxes[0].transform.FindChild("Tick").GetComponent<GUITexture>().enabled = true;
        }
        else if (currentSetting == "High")
        {
            GameMemory.Set(string.Empty, "WaterSetting", "High");
            Checkboxes[1].transform.FindChild("Tick").GetComponent<GUITexture>().enabled = true;
        }
    }
}
