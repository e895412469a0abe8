/*
 * Slides the main menu panel along x between visiblePos and hiddenPos at SlideSpeed per second.
 * The Logo texture is shown while opening and hidden while closing. SlideOpen and SlideClose only
 * set flags, and Update moves the transform, snapping it onto the target once its x is passed.
 */
using UnityEngine;

/// <summary>
/// Slides panel horizontally open (from right to left)
/// and closed (left to right).
/// </summary>
public class MainMenuSlider : MonoBehaviour {
	
	public Vector3 visiblePos;
	public Vector3 hiddenPos = new Vector3(1, 0, 0);
	
	Transform cachedTransform;
	
	public float SlideSpeed = 1.0f;
	bool isSliding = false;
	bool slidingToHidden = false;
	
	public GameObject FreeMenuObject;
	public GameObject PaidMenuObject;
	
	GUITexture logoTexture;
	
	void Awake(){
		// Needs a scene object named Logo with a GUITexture when Awake runs; without one, the
		// GetComponent call fails with a null reference.
		logoTexture = GameObject.Find("Logo").GetComponent<GUITexture>();
	}
	
	void Start () {
		cachedTransform = transform;
	}
	
	void Update () {
		if(isSliding) {
			if(slidingToHidden) {
				cachedTransform.Translate(Vector3.right * Time.deltaTime * SlideSpeed);
				// Only x is tested, but the snap assigns the whole hiddenPos, so y and z jump to
				// it as well.
				if(cachedTransform.position.x > hiddenPos.x) {
					cachedTransform.position = hiddenPos;
					isSliding = false;
				}
			} else {
				cachedTransform.Translate(Vector3.left * Time.deltaTime * SlideSpeed);
				if(cachedTransform.position.x < visiblePos.x) {
					cachedTransform.position = visiblePos;
					isSliding = false;
				}				
			}
		}
	}
	
	/// <summary>
	/// Slides the main menu panel in from hidden.
	/// </summary>
	public void SlideOpen() {
		logoTexture.enabled = true;
		
		isSliding = true;
		slidingToHidden = false;
	}
	
	public void SlideClose() {
		logoTexture.enabled = false;		
		
		isSliding = true;
		slidingToHidden = true;
	}
}
