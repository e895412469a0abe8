using UnityEngine;

/// <summary>
/// Shows the saved gender and flips it on each button press. Every display change is also written
/// back to PlayerPrefs straight away.
/// </summary>
public class ToggleGenderButton : MonoBehaviour {

	private string currentGender;		// ("male" or "female")
	public GameObject GenderImage;
	public Texture2D MaleImageTexture;
	public Texture2D FemaleImageTexture;
	public GameObject MaleObject;
	public GameObject FemaleObject;
	
	
	/// <summary>
	/// An unset key comes back as an empty string, which ShowGender treats as female and then saves
	/// as "female".
	/// </summary>
	void Start ()
	{
		// set the current gender
		currentGender = PlayerPrefs.GetString("CurrentGender");
		// show the current gender's display
		ShowGender(currentGender);
	}
	
	void ButtonAction()
	{
		Action();
	}
	
	void Action()
	{
		ToggleGender(currentGender);
	}
	
	void ToggleGender(string _currGender)
	{
		// toggle the gender if this button is clicked
		if (_currGender == "male"){
			currentGender = "female";
		} else {
			currentGender = "male";
		}
		
		ShowGender(currentGender);
	}
	
	void ShowGender(string _gender)
	{
		// do textures etc and change what is displayed, accoridng to the current gender (previously toggled before the player hits "confirm button")
		if (_gender == "male"){
			// change to a male image, object active, female set to not active
			GenderImage.GetComponent<GUITexture>().texture = MaleImageTexture;
			FemaleObject.SetActive(false);
			MaleObject.SetActive(true);
			PlayerPrefs.SetString("CurrentGender", "male");
		} else {
			// change to a Female image, object not active, female set to active
			GenderImage.GetComponent<GUITexture>().texture = FemaleImageTexture;
			MaleObject.SetActive(false);
			FemaleObject.SetActive(true);
			PlayerPrefs.SetString("CurrentGender", "female");
		}
	}
}
