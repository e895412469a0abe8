/*
 * Each frame, eases this object toward a fixed offset from CameraFocusPos with SmoothDamp. The
 * velocity is kept between frames so that the motion carries over smoothly.
 */
using UnityEngine;

public class CameraFocus : MonoBehaviour {

    public Transform CameraFocusPos;
    private Transform myTransform;
    public float smoothTime = 0.3f;
    private Vector3 velocity = Vector3.zero;
    private Vector3 offset = new Vector3(-0.1394043f, 2.82935f, -0.7061768f);

    void Start() {
        myTransform = transform;
    }

    void Update() {
        Vector3 targetPosition = CameraFocusPos.position + offset;
        myTransform.position = Vector3.SmoothDamp(myTransform.position, targetPosition, ref velocity, smoothTime);
    }
}
