/*
 * Drives a full-screen GUITexture that fades toward clear or toward black each frame. Awake sizes
 * it to the screen and centres it in the viewport. An instance named ScreenFade(Clone) starts
 * fading to black by itself. Once its alpha passes 0.5, it sets the Sky Dome hour to 9 if a Sky
 * Dome exists, syncs GameMemory and loads the LoadingScreen scene.
 */
using UnityEngine;

public class ScreenFader : MonoBehaviour {
	private GUITexture texture; 
    private bool fadingClear = false;
    private bool fadingBlack = false;
    private TOD_Sky sky;
    private float fadeSpeed = 0.1f;
	private bool sceneStarting = true;
	
	private void Awake () {
		
		texture = GetComponent<GUITexture>();
		
		if (GameObject.Find("Sky Dome") != null){
			sky = GameObject.Find("Sky Dome").GetComponent<TOD_Sky>();
		}
		
        texture.pixelInset = new Rect(0.0f, 0.0f, Screen.width, Screen.height);
        transform.position = new Vector3(0.5f, 0.5f, 1052.0f);
		
	}
	
	private void Start () {
		if (transform.name == "ScreenFade(Clone)"){
			StartFadingBlack();
		}
	}
	
	public void StartFadingClear () {
       texture.color = Color.black;
        // Fading clear uses ten times the Lerp factor of fading black, 2.0 against 0.2.
        fadeSpeed = 2.0f;
        fadingClear = true;
        fadingBlack = false;
    }
	
	public void StartFadingBlack () {
		texture.color = Color.clear;
		fadeSpeed = 0.2f;
		fadingClear = false;
		fadingBlack = true;
	}
	
	private void Update () {
		if (fadingBlack){
			FadeToBlack();
		}
		else if (fadingClear){
			FadeToClear();
		}
		
	}
	
	private void FadeToClear () {
		GUI.color = Color.black;
		// Lerp by fadeSpeed*deltaTime approaches the target ever more slowly, so the alpha nears
		// clear without reaching it exactly.
		texture.color = Color.Lerp(texture.color, Color.clear, fadeSpeed * Time.deltaTime);
	}
	
	private void FadeToBlack () {
		GUI.color = Color.clear;
		texture.color = Color.Lerp(texture.color, Color.black, fadeSpeed * Time.deltaTime);

		if (transform.name == "ScreenFade(Clone)"){
			// A level load happens only from the clone, and only after the fade is past half
			// opacity.
			if (texture.color.a > 0.5f){
				if (sky != null){
	            	sky.Cycle.Hour = 9.0f;
	            }  
				GameMemory.SyncStorage();
				Application.LoadLevel ("LoadingScreen");
			}
		}
	}
}
