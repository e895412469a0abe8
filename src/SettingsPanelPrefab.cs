/*
 * Switches the settings panel to one tab. The content object at the chosen index is shown and
 * every other content object is hidden, and the tab button at that index gets the active texture
 * while the rest get the inactive one.
 */
using UnityEngine;

public class SettingsPanelPrefab : MonoBehaviour
{
    public int CurrentSelectedTab;
    public GameObject[] TabObjects;
    public Texture2D ActiveTabButtonImage;
    public Texture2D InactiveTabButtonImage;
    public GameObject[] TabContents;
    public GameObject CurrentActiveTabContent;

    /// <summary>
    /// TabContents and TabObjects share the same tab index; an index outside an array's range
    /// leaves every entry of that array hidden or inactive.
    /// </summary>
    public void ActivateTab(int _tabNum)
    {
        ActivateTabContent(_tabNum);
        SetTabColors(_tabNum);
    }

    void ActivateTabContent(int _tabNum)
    {
        for (int i = 0; i < TabContents.Length; i++)
        {
            if (_tabNum == i)
            {
                TabContents[i].SetActive(true);
            }
            else
            {
                TabContents[i].SetActive(false);
            }
        }
    }

    void SetTabColors(int _activeTab)
    {
        for (int i = 0; i < TabObjects.Length; i++)
        {
            if (i == _activeTab)
            {
                TabObjects[i].GetComponent<GUITexture>().texture = ActiveTabButtonImage;
            }
            else
            {
                TabObjects[i].GetComponent<GUITexture>().texture = InactiveTabButtonImage;
            }
        }
    }
}
