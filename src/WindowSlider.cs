/*
 * Opens a window by scaling it up from Start and closes it by scaling down, both at shrinkSpeed
 * per second. Opening stops once x passes targetScale and sets the scale to 1. Closing stops below
 * startScale, 0.5, and destroys the object. SlideOpen and SlideClose only set flags, so calling
 * SlideOpen during a close reverses it.
 */
using UnityEngine;

public class WindowSlider : MonoBehaviour {

	Transform cachedTransform;
	
	public float SlideSpeed = 0.75f;
	
	bool isClosing = false;
	bool isSliding = false;
	
	float startScale = 0.5f;
	public float targetScale = 1.0f;
	public float shrinkSpeed = 2.0f;
	
	// Use this for initialization
	void Start () {
		cachedTransform = transform;
		SlideOpen();
	}
	
	// Update is called once per frame
	void Update () {
		if(isSliding) {
			if(isClosing) {
				transform.localScale -= Vector3.one * Time.deltaTime * shrinkSpeed;
				if(transform.localScale.x < startScale) {
					transform.localScale = Vector3.one;
					isSliding = false;
					isClosing = false;
					Destroy(gameObject);
				}
			}
			else {
				transform.localScale += Vector3.one * Time.deltaTime * shrinkSpeed;
				if(transform.localScale.x > targetScale) {
					transform.localScale = Vector3.one;
					isSliding = false;
				}
			}
		}
	}
	
	public void SlideOpen() {		
		isSliding = true;
		isClosing = false;
	}
	
	public void SlideClose() {
		isClosing = true;
		isSliding = true;
	}
}
