/*
 * Button handler that reads a tab number from its own object name and asks the tagged config panel
 * to show that tab.
 */
using UnityEngine;

public class SettingsTabActionButton : MonoBehaviour
{
    private Transform myTransform;

    private void Start()
    {
        myTransform = transform;
    }

    private void ButtonAction()
    {
        Action();
    }

    public void Action()
    {
        // The number must follow the first space in the name; a name such as "Tab 2" opens tab 2.
        int buttonNum = int.Parse(myTransform.name.Split(" "[0])[1]);
        GameObject.FindWithTag("ConfigPanel").GetComponent<SettingsPanelPrefab>().ActivateTab(buttonNum);
    }
}
