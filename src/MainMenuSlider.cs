using UnityEngine;

/// <summary>
/// Slides panel horizontally open (from right to left)
/// and closed (left to right).
/// </summary>
public class MainMenuSlider : MonoBehaviour {
	
	public Vector3 visiblePos;
	public Vector3 hiddenPos;
	
	Transform cachedTransform;
	
	public float SlideSpeed = 0.75f;
	bool isSliding = false;
	bool slidingToHidden = false;
	
	public GameObject FreeMenuObject;
	public GameObject PaidMenuObject;
	
	GUITexture logoTexture;
	
	void Awake(){
		// Needs an object named "Logo" with a GUITexture in the scene, or GetComponent runs on
		// null here.
		logoTexture = GameObject.Find("Logo").GetComponent<GUITexture>();
	}
	
	void Start () {
		cachedTransform = transform;
	}
	
	void Update () {
		if(isSliding) {
			if(slidingToHidden) {
				// Moves one unit per second and ignores SlideSpeed; it stops past x = 1 and snaps
				// to (1,0,0).
				cachedTransform.Translate(Vector3.right * Time.deltaTime * 1.0f);
				if(cachedTransform.position.x > 1) {
					cachedTransform.position = new Vector3(1, 0, 0);
					isSliding = false;
				}
			} else {
				cachedTransform.Translate(Vector3.left * Time.deltaTime * 1.0f);
				// Opening stops past x = 0 and resets the whole position to the origin, dropping
				// any y or z offset.
				if(cachedTransform.position.x < 0) {
					cachedTransform.position = new Vector3(0, 0, 0);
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
