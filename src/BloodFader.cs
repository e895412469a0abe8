/*
 * Shows a full-screen tint on the child GUITexture. It starts white and eases toward transparent,
 * or StartFadingBlack switches it to ease from transparent toward black. The object destroys
 * itself five seconds after Awake, whichever fade is running.
 */
using UnityEngine;

public class BloodFader : MonoBehaviour {
	
	GUITexture texture;
	
	bool fadingClear = false;
	bool fadingBlack = false;
	
	float fadeSpeed = 0.1f;
	
	bool sceneStarting = true;
	float timeToDie;
	
	void Awake() {
		timeToDie = Time.time + 5.0f;
		texture = transform.GetChild(0).GetComponent<GUITexture>();
		
		StartFadingClear();
	}
		
	void Start() {
		
	}
	
	public void StartFadingClear() {
		texture.color = Color.white;
		
		fadeSpeed = 0.5f;
		
		fadingClear = true;
		fadingBlack = false;
	}
	
	public void StartFadingBlack() {
		texture.color = Color.clear;
		
		fadeSpeed = 0.2f;
		
		fadingClear = false;
		fadingBlack = true;
	}
		
	void Update () {
		if(fadingBlack) FadeToBlack();
		else if(fadingClear) FadeToClear();
		
		if(timeToDie < Time.time) {
			Destroy(gameObject);
		}
	}
	
	void FadeToClear(){
		// Lerp the colour of the texture between itself and transparent.
		GUI.color = Color.black;
		// Lerp with t = fadeSpeed * deltaTime closes a fraction of the remaining gap each frame.
		// At 0.5 and 60 fps, t is about 0.0083, so the colour approaches clear but never exactly
		// reaches it.
		texture.color = Color.Lerp(texture.color, Color.clear, fadeSpeed * Time.deltaTime);
	}
	
	
	void FadeToBlack(){
		// Lerp the colour of the texture between itself and black.
		GUI.color = Color.clear;
		texture.color = Color.Lerp(texture.color, Color.black, fadeSpeed * Time.deltaTime);
	}
}
