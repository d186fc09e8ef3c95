/*
 * Parking-scene camera with twelve modes, numbered 0 to 11. The mode chosen in Start or
 * Change_my_Camera sets the follow distance, height and damping, plus a local offset and yaw for
 * target. LateUpdate re-applies that offset every frame. In every mode except 1 the camera then
 * trails target smoothly; in mode 1 it snaps to target's pose, and CONTROL_CAMERA_T switches that
 * mode between a fixed view and an orbit script. The mode is stored in PlayerPrefs so it persists
 * between sessions.
 */
using UnityEngine;

public class SmoothCamera_ParkingMode : MonoBehaviour {
    public Transform playerCar;
    private Rigidbody playerRigid;

    /// <summary>
    /// Current mode, from 0 to 11. This instance field is separate from the static field of the
    /// same name in MODE_CAMERA1_ORIR.
    /// </summary>
    public int CAMERA_MODE1;
    public GameObject Camera_PIVOT_ENTITY;
    /// <summary>
    /// Local offset and yaw written onto target every frame, so target acts as a movable aim point
    /// relative to its parent.
    /// </summary>
    public float pos_x;
    public float pos_y;
    public float pos_z;
    public float rot_y;
    public float distance = 10.0f; 
    public float height = 5.0f; 
    public float heightDamping = 2.0f; 
    public float rotationDamping = 3.0f;
    public float maximumTilt = 15;
    public Transform target;
    public float speed;
    public GameObject CameraZerkalo;
    public GameObject CameraZerkalo2;
    private float tiltAngle = 0.0f;
    public SwipeRotationPlayer CameraOrbit;
    /// <summary>
    /// In-cab look toggle: 1 enables CameraOrbit and shows TexCMT, and 0 disables both.
    /// CONTROL_CAMERA_T flips it.
    /// </summary>
    public int CMT;
    public GameObject TexCMT;
    public GameObject ButtonCameraPOV;
    void Awake() {
        // Restores the saved mode, falling back to the inspector value when nothing is stored.
        // Orbit and its UI start off regardless of the mode.
        CAMERA_MODE1 = PlayerPrefs.GetInt("CAMERA_MODE1Parking", CAMERA_MODE1);
        CameraOrbit.enabled = false;
        CMT = 0;
        TexCMT.SetActive(false);
        ButtonCameraPOV.SetActive(false);
    }
    void Start () {

        CameraZerkalo.SetActive(false);
        CameraZerkalo2.SetActive(false);
       
        if (CAMERA_MODE1 == 1) {
            ButtonCameraPOV.SetActive(true);
        }
        // A stored 12 can come from Change_my_Camera, which saves before wrapping, so this maps it
        // back to 0.
        if (CAMERA_MODE1 >= 12) CAMERA_MODE1 = 0;
        // This mode table is duplicated in Change_my_Camera, so both copies must change together.
        // Modes 3 to 9 keep target near centre and turn its yaw in 45° steps (45, 90, 135, 180,
        // -135, -90, -45). Because LookCam trails behind target's yaw, this circles the view
        // around target's parent. Modes 2 and 10 shift target 3 units to either side, and mode 11
        // raises the camera 10.5 units above target.
        if (CAMERA_MODE1 == 0) {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 0.85f;
            pos_x = 0;
            pos_y = 3.5f;
            pos_z = -1;
            rot_y = 0;
        }
        // In-cab mode: the camera sits at target, faces its direction and turns both extra cameras
        // on. LookCam is not run in this mode, so the follow values go unused.
        if (CAMERA_MODE1 == 1) {
            transform.rotation = Quaternion.Euler(target.transform.eulerAngles.x,target.transform.eulerAngles.y, target.transform.eulerAngles.z);
            CameraZerkalo.SetActive(true);
            CameraZerkalo2.SetActive(true);
            distance = 1;
            height = 1f;
            heightDamping = 1f;
            rotationDamping = 1f;
            pos_x = -0.9f;
            pos_y = 3.5f;
            pos_z = 3.1f;
            rot_y = 0;
        }
        if (CAMERA_MODE1 == 2) {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 0.5f;
            pos_x = -3;
            pos_y = 3;
            pos_z = 0;
            rot_y = 0;
        }
        if (CAMERA_MODE1 == 3) {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
            rot_y = 45;
            pos_x = 0;
            pos_y = 1.5f;
            pos_z = 0;
        }

        if (CAMERA_MODE1 == 4)
        {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
            rot_y = 90;
            pos_x = 0;
            pos_y = 1.5f;
            pos_z = 0;
        }

        if (CAMERA_MODE1 == 5)
        {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
            rot_y = 135;
            pos_x = 0;
            pos_y = 1.5f;
            pos_z = 1.5f;
        }

        if (CAMERA_MODE1 == 6)
        {
            distance = 11f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
            rot_y = 180;
            pos_x = 0;
            pos_y = 0.5f;
            pos_z = 0;
        }

        if (CAMERA_MODE1 == 7)
        {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
            pos_x = 0;
            pos_y = 1.5f;
            pos_z = 2;
            rot_y = -135;
          
        }
        if (CAMERA_MODE1 == 8)
        {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
			rot_y = -90;
			pos_x = 0;
			pos_y = 1.5f;
			pos_z = 0;
		}
        if (CAMERA_MODE1 == 9)
        {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
			rot_y = -45;
			pos_x = 0;
			pos_y = 1.5f;
			pos_z = 0;
		}
        if (CAMERA_MODE1 == 10)
        {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
            pos_x = 3;
            pos_y = 3;
            pos_z = 0;
            rot_y = 0;
        }
        if (CAMERA_MODE1 == 11)
        {
            distance = 8;
            height = 10.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
            rot_y = 0;
            pos_x = 0;
            pos_y = 1;
            pos_z = 0;

        }
        playerRigid = playerCar.GetComponent<Rigidbody>();
        // Applies the chosen offset to target before the first frame.
        target.transform.localPosition = new Vector3(pos_x, pos_y, pos_z);
        target.transform.localEulerAngles = new Vector3(0, rot_y, 0);
    }
    void LateUpdate() {
        // Re-applied every frame so that offsets changed by Change_my_Camera take effect at once.
        target.transform.localPosition = new Vector3(pos_x, pos_y, pos_z);
        target.transform.localEulerAngles = new Vector3(0, rot_y, 0);

        if (CAMERA_MODE1 >= 12) CAMERA_MODE1 = 0;
        // Every mode other than 1 hides the in-cab UI, disables orbit and the extra cameras, then
        // trails target. CMT itself is not reset, so re-entering mode 1 restores the last toggle
        // state.
        if (CAMERA_MODE1 < 1 || CAMERA_MODE1 > 1) {
            TexCMT.SetActive(false);
            ButtonCameraPOV.SetActive(false);
            CameraOrbit.enabled = false;
            CameraZerkalo.SetActive(false);
            CameraZerkalo2.SetActive(false);
            LookCam();
        }
        if (CAMERA_MODE1 == 1) {

            ButtonCameraPOV.SetActive(true);
            // Copies target's position directly, with no smoothing.
            transform.position = new Vector3(target.transform.position.x, target.transform.position.y, target.transform.position.z);
            // Rotation follows target only while the toggle is 0. With CMT at 1, rotation is left
            // to CameraOrbit.
            if (CMT == 0) {
                transform.rotation = Quaternion.Euler(target.transform.eulerAngles.x, target.transform.eulerAngles.y, target.transform.eulerAngles.z);
            }
            if (CMT == 1) {
                CameraOrbit.enabled = true;
                TexCMT.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Smooth follow: yaw and height ease toward target, while the horizontal position is rebuilt
    /// each frame at a fixed distance behind target.
    /// </summary>
    private void LookCam() {

        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;

        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight= transform.position.y;

        // The lerp factor is damping times frame time. With mode 0 values and a 0.02 s frame,
        // rotation t = 0.85 × 0.02 = 0.017, so a yaw of 0 heading toward 90 moves 1.53°. Height t
        // = 1.5 × 0.02 = 0.03, so a height of 2 heading toward 5 reaches 2.09.
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        // Starts at target and steps back distance units along the smoothed yaw (10.5 in mode 0).
        // Then only y is swapped for the smoothed height.
        transform.position = target.position;
        transform.position -= currentRotation * Vector3.forward * distance;
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
        // Pitch comes only from LookAt, which aims at target from the raised position.
        transform.LookAt(target);

    }
    /// <summary>
    /// Advances to the next mode and applies its settings. It does nothing when target is missing.
    /// </summary>
    public void Change_my_Camera() {
        if (!target) return;

        CAMERA_MODE1++;
        // The mode is saved before wrapping, so after mode 11 the stored value is 12, which Start
        // reads back as 0.
        PlayerPrefs.SetInt("CAMERA_MODE1Parking", CAMERA_MODE1);
        PlayerPrefs.Save();

        if (CAMERA_MODE1 >= 12) CAMERA_MODE1 = 0;
        if (CAMERA_MODE1 == 0) {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 0.85f;
            pos_x = 0;
            pos_y = 3.5f;
            pos_z = -1;
            rot_y = 0;
        }
        // Entering mode 1 snaps rotation to target at once; LateUpdate then shows the view button.
        if (CAMERA_MODE1 == 1) {

            transform.rotation = Quaternion.Euler(target.transform.eulerAngles.x, target.transform.eulerAngles.y, target.transform.eulerAngles.z);
            CameraZerkalo.SetActive(true);
            CameraZerkalo2.SetActive(true);
            distance = 1;
            height = 1f;
            heightDamping = 1f;
            rotationDamping = 1f;
            pos_x = -0.9f;
            pos_y = 3.5f;
            pos_z = 3.1f;
            rot_y = 0;
        }
        if (CAMERA_MODE1 == 2) {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 0.5f;
            pos_x = -3;
            pos_y = 3;
            pos_z = 0;
            rot_y = 0;
        }
        if (CAMERA_MODE1 == 3) {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
            rot_y = 45;
            pos_x = 0;
            pos_y = 1.5f;
            pos_z = 0;
        }

        if (CAMERA_MODE1 == 4)
        {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
            rot_y = 90;
            pos_x = 0;
            pos_y = 1.5f;
            pos_z = 0;
        }

        if (CAMERA_MODE1 == 5)
        {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
            rot_y = 135;
            pos_x = 0;
            pos_y = 1.5f;
            pos_z = 1.5f;
        }

        if (CAMERA_MODE1 == 6)
        {
            distance = 11f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
            rot_y = 180;
            pos_x = 0;
            pos_y = 0.5f;
            pos_z = 0;
        }

        if (CAMERA_MODE1 == 7)
        {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
            pos_x = 0;
            pos_y = 1.5f;
            pos_z = 2;
            rot_y = -135;
          
        }
        if (CAMERA_MODE1 == 8)
        {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
			rot_y = -90;
			pos_x = 0;
			pos_y = 1.5f;
			pos_z = 0;
		}
        if (CAMERA_MODE1 == 9)
        {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
			rot_y = -45;
			pos_x = 0;
			pos_y = 1.5f;
			pos_z = 0;
		}
        if (CAMERA_MODE1 == 10)
        {
            distance = 10.5f;
            height = 3.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
            pos_x = 3;
            pos_y = 3;
            pos_z = 0;
            rot_y = 0;
        }
        if (CAMERA_MODE1 == 11) {
            distance = 8;
            height = 10.5f;
            heightDamping = 1.5f;
            rotationDamping = 1.5f;
            rot_y = 0;
            pos_x = 0;
            pos_y = 1;
            pos_z = 0;

        }
    }
    public void CONTROL_CAMERA_T() {
        
            // Computing 1 - CMT turns 0 into 1 and 1 into 0; the branches below then enable or
            // disable orbit and its text to match.
            CMT = -CMT + 1;
         
            if (CMT == 1) {
                CameraOrbit.enabled = true;
                TexCMT.SetActive(true);
            }
            if (CMT == 0) {
                CameraOrbit.enabled = false;
                TexCMT.SetActive(false);
            }

        
    }
}
