/*
 * Turns a camera by touch drag. Each moved touch adds its movement since the previous frame, times
 * RotSpeed and Dir, to pitch (vertical drag) and yaw (horizontal drag), and the starting roll is
 * kept. Start seeds the angles from the camera's initial orientation.
 */
using UnityEngine;

public partial class CameraKabina : MonoBehaviour
{
    public Camera cam;
    private float rotX;
    private float rotY;
    public float RotSpeed = 0.5f;
    public float Dir = -1;
    public Vector3 OrigRot;

    void Start()
    {
        OrigRot = cam.transform.eulerAngles;
        rotX = OrigRot.x;
        rotY = OrigRot.y;

    }

    Touch InitTouch = new Touch();

    void Update()
    {

        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                InitTouch = touch;
            }
            else if (touch.phase == TouchPhase.Moved)
            {
                rotX += (touch.position.y - InitTouch.position.y) * RotSpeed * Dir;
                rotY -= (touch.position.x - InitTouch.position.x) * RotSpeed * Dir;
                cam.transform.eulerAngles = new Vector3(rotX, rotY, OrigRot.z);
                // Storing the latest touch makes each delta frame to frame rather than from where
                // the drag began.
                InitTouch = touch;
            }
            else if (touch.phase == TouchPhase.Ended)
            {
                InitTouch = new Touch();
            }
        }

    }
}
