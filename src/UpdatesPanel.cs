/*
 * Hides the rate button on every platform other than Android.
 */
using UnityEngine;

public class UpdatesPanel : MonoBehaviour
{
    public GameObject RateButton;

    void Start()
    {
        if(Application.platform != RuntimePlatform.Android)
        {
            this.RateButton.SetActive(false);
        }
    }
}
