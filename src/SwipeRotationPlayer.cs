/*
 * Free look for the cabin camera: while enabled, a one-finger swipe turns this object, the yaw
 * from the horizontal move and the pitch from the vertical one. SmoothCamera_ParkingMode turns it
 * on and off.
 */
using UnityEngine;

public class SwipeRotationPlayer : MonoBehaviour {

    public float RotSpeed = 0.2f;

    void Update () {

        if (Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Moved)
        {
            Vector2 delta = Input.touches[0].deltaPosition;
            Vector3 angles = transform.eulerAngles;
            transform.rotation = Quaternion.Euler(angles.x - delta.y * RotSpeed, angles.y + delta.x * RotSpeed, 0f);
        }
	}
}
