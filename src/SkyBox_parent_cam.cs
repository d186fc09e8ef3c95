/*
 * Each frame this object is moved to the exact position of the object named "MainCameraGame",
 * found once at Start; only its position follows the camera, not its rotation.
 */
using UnityEngine;

public class SkyBox_parent_cam : MonoBehaviour {
    public Transform Cam;


	void Start () {
        Cam = GameObject.Find("MainCameraGame").transform;
    }


	void Update () {
        transform.position= new Vector3(Cam.transform.position.x, Cam.transform.position.y, Cam.transform.position.z);
	}
}
