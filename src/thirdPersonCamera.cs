/*
 * Orbits this object around the CameraFocus object each frame, steered by mouse axes, or CFInput
 * axes on iPhone and Android, unless input is paused. Two angles place the camera on a sphere of
 * radius 3 around the target, and it then turns to look at the target. Private setters change
 * sensitivity, the main camera's far clip distance and the quality level.
 */
using UnityEngine;

public class thirdPersonCamera : MonoBehaviour
{

    Transform myTrans;
    public Transform target;
    /// <summary>
    /// Horizontal orbit angle in degrees. It is never clamped.
    /// </summary>
    private float angleX;

    private float radius = 3;
    /// <summary>
    /// Vertical angle in degrees. It starts at -45 and is clamped to yMinLimit..yMaxLimit every
    /// frame.
    /// </summary>
    private float angleY = -45;
    public float yMinLimit = -50f;
    public float yMaxLimit = 70f;
    public float mouseXSensitivity;
    public float mouseYSensitivity;

    void Update()
    {
        if (!GameController.instance.pausedInput)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                angleX -= CFInput.GetAxis("Mouse X") * mouseXSensitivity * Time.deltaTime;
                angleY -= CFInput.GetAxis("Mouse Y") * mouseYSensitivity * Time.deltaTime;
            }
            else {
                angleX -= Input.GetAxis("Mouse X") * mouseXSensitivity * Time.deltaTime;
                angleY -= Input.GetAxis("Mouse Y") * mouseYSensitivity * Time.deltaTime;
            }
            // For example, angleX 0 and angleY 90 give Xpos 3, ZPos 0 and YPos 0, which puts the
            // camera 3 units along +X at the target's height.
            angleY = Mathf.Clamp(angleY, yMinLimit, yMaxLimit);

            // Spherical coordinates, with angleY in degrees measured from straight up.
            float Xpos = radius * Mathf.Cos(angleX * Mathf.Deg2Rad) * Mathf.Sin(angleY * Mathf.Deg2Rad);
            float ZPos = radius * Mathf.Sin(angleX * Mathf.Deg2Rad) * Mathf.Sin(angleY * Mathf.Deg2Rad);
            float YPos = radius * Mathf.Cos(angleY * Mathf.Deg2Rad);

            myTrans.position = new Vector3(Xpos + target.position.x, YPos + target.position.y, ZPos + target.position.z);
            myTrans.LookAt(target.transform.position);
        }
    }
    void Start()
    {
        // Start needs an object named CameraFocus in the scene.
        target = GameObject.Find("CameraFocus").transform;
        myTrans = transform;
    }
    /// <summary>
    /// Both axes get the same value.
    /// </summary>
    private void SetSensitivity(float _amt)
    {
        mouseXSensitivity = _amt;
        mouseYSensitivity = _amt;
    }
    private void SetDrawDistance(float _amt) {
        Camera.main.farClipPlane = _amt;
    }
    /// <summary>
    /// Each recognised string maps to a QualityLevel. Any other string leaves the quality
    /// unchanged.
    /// </summary>
    private void SetQuality(string setting) {

        if (setting == "Low") {
            QualitySettings.currentLevel = QualityLevel.Fastest;
        }
        if (setting == "Medium") {
            QualitySettings.currentLevel = QualityLevel.Fast;
        }
        if (setting == "High") {
            QualitySettings.currentLevel = QualityLevel.Simple;
        }
    }
}
