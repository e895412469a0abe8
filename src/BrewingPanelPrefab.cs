using UnityEngine;

/// <summary>
/// Chooses between the selection and progress panels based on the stored finish time.
/// </summary>
public class BrewingPanelPrefab : MonoBehaviour
{
	public GameObject BrewProgressObject; // The attached brew progress object
	public GameObject BrewSelectionObject; // The attached brew selection object

	void Start()
	{
		// If we are brewing an item, then display the brewing progress panel
		int BrewingTimeComplete = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "BrewingFinishTime");
		
		// A finish time of 0 means idle, -1 means finished and waiting to be taken, and a positive
		// value is a timestamp still brewing.
		if (BrewingTimeComplete == 0) { // Not brewing anything, so show brewing item selection panel
			BrewSelectionObject.SetActive(true);	
		} else if (BrewingTimeComplete == -1 || BrewingTimeComplete > 0) { // Brewing an item, so show brewing item progress panel
			BrewProgressObject.SetActive(true);
		}
	}
	
	// Starts brewing an item, player handed us the item to brew with
	public void StartBrewingProgress()
	{
		// Start the script and refresh it
		BrewProgressObject.SetActive(true);
		// Restart is needed because Start only runs once, and a reused progress panel would
		// otherwise keep the previous brew.
		BrewProgressObject.GetComponent<BrewingProgressPrefab>().Restart();
		
		// Stop initial script
		BrewSelectionObject.SetActive(false);		
	}
	
	public void StopBrewingProgress()
	{
		// Stop the progress script from running
		BrewProgressObject.SetActive(false);
		
		// Start the brewing selection script from running
		BrewSelectionObject.SetActive(true);
	}

}
