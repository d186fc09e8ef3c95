/*
 * Cycles a shared camera-mode counter when the player clicks one specific object in the scene.
 * Every frame it also places a pivot object from static position and rotation values that Start
 * resets. Update first shows or hides three objects by mode, then applies the pivot transform,
 * then checks for a click. Other scripts can move the pivot by writing those statics.
 */
using UnityEngine;
using UnityEngine.UI;

public class MODE_CAMERA : MonoBehaviour
{
		
	public static int CAMERA_MODE1 = 0;
	private RaycastHit hit;
	public AudioClip Click_sound;
	public Transform camera;
	public GameObject Camera_button;
	public GameObject Camera_PIVOT_ENTITY;
	public static float pos_x;
	public static float pos_y;
	public static float pos_z;
	public static float rot_y;
		
	public GameObject[] hide_objects;
		
	 private void Start()
	 {
			MODE_CAMERA.pos_x = 0.0f;
			MODE_CAMERA.pos_y = 1.0f;
			MODE_CAMERA.pos_z = 0.0f;
			MODE_CAMERA.rot_y = 0.0f;
			MODE_CAMERA.CAMERA_MODE1 = 0;
	 }

	private void Update()
	 {
			// Only mode 1 shows objects 0 and 1 and hides object 2; every other mode does the
			// reverse, so hide_objects needs at least three entries.
			if (MODE_CAMERA.CAMERA_MODE1 == 1)
			{
				 hide_objects[0].SetActive(true);
				 hide_objects[1].SetActive(true);
				 hide_objects[2].SetActive(false);
			}
			else
			{
				 hide_objects[0].SetActive(false);
				 hide_objects[1].SetActive(false);
				 hide_objects[2].SetActive(true);
			}
			Camera_PIVOT_ENTITY.transform.localPosition = new Vector3(MODE_CAMERA.pos_x, MODE_CAMERA.pos_y, MODE_CAMERA.pos_z);
			Camera_PIVOT_ENTITY.transform.localEulerAngles = new Vector3(0.0f, MODE_CAMERA.rot_y, 0.0f);
			// A click counts on release of the left button, and only when the ray from the main
			// camera through the cursor hits Camera_button's own collider.
			if (Input.GetMouseButtonUp(0) && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
			{
					if (hit.collider.gameObject == Camera_button)
					{
						 MODE_CAMERA.CAMERA_MODE1++;
						 PlaySound_click_button();
					}
			}
			// The counter wraps in the same frame it reaches 12, so a click at mode 11 gives 0 and
			// modes run 0 to 11.
			if (MODE_CAMERA.CAMERA_MODE1 == 12)
			{
				 MODE_CAMERA.CAMERA_MODE1 = 0;
			}
	 }

	 private void PlaySound_click_button()
	 {
			AudioSource.PlayClipAtPoint(Click_sound, new Vector3(camera.transform.position.x, camera.transform.position.y, camera.transform.position.z));
	 }
}
