using UnityEngine;

public class CancelBackAction : MonoBehaviour
{
    private Transform _transform;

    private void ButtonAction()
    {
        Action();
    }

    public void Action()
    {
        // "Back" as the window argument returns the manager to the previous window.
        GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
    }
}
