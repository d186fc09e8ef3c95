/*
 * Places Camera_PIVOT_ENTITY each LateUpdate from static offset and yaw values that any script can
 * set; Start first resets them to (0, 1, 0) and yaw 0.
 */
using UnityEngine;

public class MODE_CAMERA1_ORIR : MonoBehaviour
{
	public static int CAMERA_MODE1 = 0;
	public GameObject Camera_button;

	public GameObject Camera_PIVOT_ENTITY;
	public static float pos_x;
	public static float pos_y;
	public static float pos_z;
	public static float rot_y;
	public GameObject[] hide_objects;
	void Start() {
		pos_x = 0;
		pos_y = 1;
		pos_z = 0;
		rot_y = 0;
		CAMERA_MODE1 = 0;
	}

	void LateUpdate() {

		Camera_PIVOT_ENTITY.transform.localPosition = new Vector3(pos_x, pos_y, pos_z);
		Camera_PIVOT_ENTITY.transform.localEulerAngles = new Vector3(0, rot_y, 0);

		// Wraps a mode of exactly 12 back to 0.
		if (CAMERA_MODE1 == 12) CAMERA_MODE1 = 0;

	}
}
