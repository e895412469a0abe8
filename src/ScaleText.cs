/*
 * Sizes a GUIText font to the smaller screen dimension divided by Ratio; for example, 1920x1080
 * with Ratio 20 gives 54. Update recomputes the size only when the screen size changes, and OnGUI
 * reapplies it, so a GUIText must be on the same object.
 */
using UnityEngine;
public class ScaleText : MonoBehaviour {
	
    public float _oldWidth;
    public float _oldHeight;
	
    public float _fontSize = 15;
    public float Ratio = 20;
	
    // Use this for initialization  
    void Awake() {
        if (_oldWidth != Screen.width || _oldHeight != Screen.height) {
            _oldWidth = Screen.width;
            _oldHeight = Screen.height;
            _fontSize = (Mathf.Min(Screen.width, Screen.height) / Ratio);
            GetComponent<GUIText>().fontSize = (int)_fontSize;
        }
    }
	
    // Update is called once per frame  
    void Update() {
        if (_oldWidth != Screen.width || _oldHeight != Screen.height) {
            _oldWidth = Screen.width;
            _oldHeight = Screen.height;
            _fontSize = (Mathf.Min(Screen.width, Screen.height) / Ratio);
        }
    }
	
    void OnGUI() {
        GetComponent<GUIText>().fontSize = (int)_fontSize;
    }
}
