using UnityEngine;

/// <summary>
/// The Yes and No buttons of the exit confirmation window, told apart by their names.
/// </summary>
public class ConfirmExitButton : MonoBehaviour
{
	void ButtonAction()
	{
		Action();
	}

	void Action()
	{
		transform.root.GetComponent<ConfirmExitPrefab>().WindowButtonFired(name);
	}
}
