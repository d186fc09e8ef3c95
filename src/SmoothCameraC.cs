/*
 * A chase camera that reads the shared MODE_CAMERA.CAMERA_MODE1 value every LateUpdate, loads that
 * mode's follow parameters, and also writes offsets and a yaw into the MODE_CAMERA fields, which
 * this class never reads back. Every mode except 1 runs a damped follow that trails the target;
 * mode 1 snaps the camera to the target's exact pose. Running in LateUpdate means the target has
 * already moved this frame before the camera catches up.
 */
using UnityEngine;


public class SmoothCameraC : MonoBehaviour
{
	public Transform target;
	public float speed;
	/// <summary>
	/// These inspector values only last while the mode is outside 0–11, because each preset block
	/// below overwrites them every frame.
	/// </summary>
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	void Start()
    {
		
	}

	void LateUpdate()
	{
		// With no target the method returns before any preset is applied, so the fields and
		// MODE_CAMERA stay as they were.
		if (!target)
		{
			return;
		}
        // The mode blocks are independent ifs, but each checks a different value, so at most one
        // runs per frame; any value outside 0–11 keeps the last assigned parameters.
        if (MODE_CAMERA.CAMERA_MODE1 == 0) //preset1
        {
            distance = 10.0f; height = 3.0f; heightDamping = 1.5f; rotationDamping = 0.5f; MODE_CAMERA.pos_x = 0f; MODE_CAMERA.pos_y = 5f; MODE_CAMERA.pos_z = -4f; MODE_CAMERA.rot_y = 0f;
        }
        if (MODE_CAMERA.CAMERA_MODE1 == 1) //preset2
        {
            distance = 1.0f; height = 1.0f; heightDamping = 1f; rotationDamping = 1f; MODE_CAMERA.pos_x = -1f; MODE_CAMERA.pos_y = 3.8f; MODE_CAMERA.pos_z = 4.5f; MODE_CAMERA.rot_y = 0f;
        }
        if (MODE_CAMERA.CAMERA_MODE1 == 2) //preset3
        {
            distance = 10.0f; height = 3.0f; heightDamping = 1.5f; rotationDamping = 0.5f; MODE_CAMERA.pos_x = -5f; MODE_CAMERA.pos_y = 5f; MODE_CAMERA.pos_z = -4f; MODE_CAMERA.rot_y = 0f;
        }
        if (MODE_CAMERA.CAMERA_MODE1 == 3) //3d1
        {
            // Modes 3 to 9 share distance 14 and damping 1.5 and mainly differ in rot_y, in
            // 45-degree steps; mode 6 also uses different position values.
            distance = 14.0f; height = 3.0f; heightDamping = 1.5f; rotationDamping = 1.5f; MODE_CAMERA.rot_y = 45f; MODE_CAMERA.pos_x = 000f; MODE_CAMERA.pos_y = 3.5f; MODE_CAMERA.pos_z = 000f;
        }
        if (MODE_CAMERA.CAMERA_MODE1 == 4) //3d2
        {
            distance = 14.0f; height = 3.0f; heightDamping = 1.5f; rotationDamping = 1.5f; MODE_CAMERA.rot_y = 90f; MODE_CAMERA.pos_x = 000f; MODE_CAMERA.pos_y = 3.5f; MODE_CAMERA.pos_z = 000f;
        }
        if (MODE_CAMERA.CAMERA_MODE1 == 5) //3d3
        {
            distance = 14.0f; height = 3.0f; heightDamping = 1.5f; rotationDamping = 1.5f; MODE_CAMERA.rot_y = 135f; MODE_CAMERA.pos_x = 000f; MODE_CAMERA.pos_y = 3.5f; MODE_CAMERA.pos_z = 000f;
        }
        if (MODE_CAMERA.CAMERA_MODE1 == 6) //3d4
        {
            distance = 14.0f; height = 3.0f; heightDamping = 1.5f; rotationDamping = 1.5f; MODE_CAMERA.rot_y = 180f; MODE_CAMERA.pos_x = 0f; MODE_CAMERA.pos_y = 5f; MODE_CAMERA.pos_z = 4f;
        }
        if (MODE_CAMERA.CAMERA_MODE1 == 7) //3d5
        {
            distance = 14.0f; height = 3.0f; heightDamping = 1.5f; rotationDamping = 1.5f; MODE_CAMERA.pos_x = 000f; MODE_CAMERA.pos_y = 3.5f; MODE_CAMERA.pos_z = 000f; MODE_CAMERA.rot_y = -135f;
        }
        if (MODE_CAMERA.CAMERA_MODE1 == 8) //3d6
        {
            distance = 14.0f; height = 3.0f; heightDamping = 1.5f; rotationDamping = 1.5f; MODE_CAMERA.rot_y = -90f; MODE_CAMERA.pos_x = 000f; MODE_CAMERA.pos_y = 3.5f; MODE_CAMERA.pos_z = 000f;
        }
        if (MODE_CAMERA.CAMERA_MODE1 == 9) //3d7
        {
            distance = 14.0f; height = 3.0f; heightDamping = 1.5f; rotationDamping = 1.5f; MODE_CAMERA.rot_y = -45f; MODE_CAMERA.pos_x = 000f; MODE_CAMERA.pos_y = 3.5f; MODE_CAMERA.pos_z = 000f;
        }

        if (MODE_CAMERA.CAMERA_MODE1 == 10) //preset4
        {
            distance = 10.0f; height = 3.0f; heightDamping = 1.5f; rotationDamping = 1.5f; MODE_CAMERA.pos_x = 5f; MODE_CAMERA.pos_y = 5f; MODE_CAMERA.pos_z = -4f; MODE_CAMERA.rot_y = 0f;
        }
        if (MODE_CAMERA.CAMERA_MODE1 == 11) //preset5
        {
            distance = 18.0f; height = 15.5f; heightDamping = 1.5f; rotationDamping = 1.5f; MODE_CAMERA.rot_y = 0f; MODE_CAMERA.pos_x = 000f; MODE_CAMERA.pos_y = 1.00f; MODE_CAMERA.pos_z = 000f;
        }

        // True for every mode except 1, including negative values and values above 11.
        if (MODE_CAMERA.CAMERA_MODE1 < 1 || MODE_CAMERA.CAMERA_MODE1 > 1)
        {
            float wantedRotationAngle = target.eulerAngles.y;
            float wantedHeight = target.position.y + height;

            float currentRotationAngle = transform.eulerAngles.y;
            float currentHeight = transform.position.y;

            // LerpAngle takes the short way across 0/360: with current 350, wanted 10, damping 0.5
            // and deltaTime 0.02, t is 0.01 and the angle moves to 350.2, not back toward 10
            // through 180.
            currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
            // For example, target at y 0 with height 3 gives wanted height 3; from current 8 with
            // damping 1.5 and deltaTime 0.02 (t 0.03) the camera drops to 7.85 this frame.
            currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
            Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
            transform.position = target.position;
            // The camera is placed distance units behind the target along the damped yaw only, so
            // target pitch and roll do not swing the camera.
            transform.position -= currentRotation * Vector3.forward * distance;
            // The horizontal position comes from the yaw, and the height is replaced here, so
            // vertical motion lags on its own damping.
            transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
            // Aiming after positioning keeps the target centred even while the position is still
            // catching up.
            transform.LookAt(target);
        }
        // Mode 1 copies the target's full position and rotation with no damping, because the
        // follow branch above was skipped for this mode.
        if (MODE_CAMERA.CAMERA_MODE1 == 1)
        {
            transform.position = new Vector3(target.transform.position.x, target.transform.position.y, target.transform.position.z);
            transform.rotation = Quaternion.Euler(target.transform.eulerAngles.x, target.transform.eulerAngles.y, target.transform.eulerAngles.z);
        }

	}

}
