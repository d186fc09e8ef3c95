/*
 * Positions a follow camera around a vehicle using one of twelve view modes, numbered 0 to 11,
 * with the current mode kept in the CAMERA_MODE1 player preference. Awake reads the saved mode and
 * Start applies that mode's numbers. Change_my_Camera advances the mode, saves it and reapplies it
 * through Camera_modes. Each mode sets the follow distance, height, damping, the local offset of
 * the target transform and its yaw. LateUpdate then moves the target to that offset and either
 * chases it with damping or, in mode 1, snaps onto it; mode 1 also turns on the two mirror camera
 * objects and lowers the Ambient volume.
 */
using UnityEngine;

public class SmoothCameraC1_ORIR : MonoBehaviour
{
	/// <summary>
	/// Optional; both volume blocks check for it before use and give it 0.85 in every mode except
	/// 1.
	/// </summary>
	public AudioSource Ambient;
    /// <summary>
    /// Valid range is 0 to 11; any value from 12 up is wrapped to 0 before it is used.
    /// </summary>
    public int           CAMERA_MODE1;
		     public GameObject Camera_PIVOT_ENTITY;


    /// <summary>
    /// Local offset of target relative to its parent, written into target every LateUpdate, so
    /// local position changes made to target elsewhere are overwritten.
    /// </summary>
    public float pos_x;
    public float pos_y;
    public float pos_z;

    /// <summary>
    /// Yaw in degrees given to target. Because the chase camera sits distance behind target's
    /// forward axis, this swings the camera around the vehicle; for example, 180 in mode 6 puts it
    /// on the opposite side from rot_y 0.
    /// </summary>
    public float rot_y;
    public Transform target;

    /// <summary>
    /// These are inspector defaults; Start overwrites all four with the chosen mode's values.
    /// </summary>
    public float distance  = 10.0f;
    public float height    = 5.0f;
    public float heightDamping  = 2.0f;
    public float rotationDamping  = 3.0f;
    public float speed;

    /// <summary>
    /// Must be assigned, because Start and LateUpdate call SetActive on both objects without
    /// checking them.
    /// </summary>
    public GameObject CameraZerkalo;
    public GameObject CameraZerkalo2;


/// <summary>
/// Done in Awake so that Start sees the saved mode; the inspector value is used when nothing is
/// stored yet.
/// </summary>
void Awake(){
        CAMERA_MODE1 = PlayerPrefs.GetInt("CAMERA_MODE1", CAMERA_MODE1);

   } 


void Start(){
 // Both mirrors start off, and only the mode 1 branch below turns them back on.
 CameraZerkalo.SetActive(false);
 CameraZerkalo2.SetActive(false);


 if (Ambient) 
  {
     // Mode 1 gets 0.1 here but 0.2 when it is reached through Camera_modes.
     if(CAMERA_MODE1<1 || CAMERA_MODE1>1){ Ambient.volume = 0.85f; }
     if(CAMERA_MODE1==1){ Ambient.volume = 0.1f; }
   }


       // A saved value can be 12 because Change_my_Camera stores the mode before wrapping it, so
       // it is wrapped here.
       if (CAMERA_MODE1>=12){CAMERA_MODE1=0;}

    // The branches below hold the same numbers as Camera_modes, so a change to any mode must be
    // made in both places.
    if(CAMERA_MODE1==0)
         {
               distance = 10.2f;
               height = 3.5F;
               heightDamping = 1.5f;
               rotationDamping = 0.85f;

                  pos_x = 0f;
                  pos_y = 4f;
                  pos_z =  -1f;

                  rot_y = 0f;
         }


      // Interior view with a raised, forward, left-shifted target. LateUpdate ignores distance,
      // height and damping in this mode and copies target's pose directly.
      if(CAMERA_MODE1==1)
         {
            CameraZerkalo.SetActive(true);
            CameraZerkalo2.SetActive(true);

               distance = 1f;
               height = 1F;
               heightDamping = 1f;
               rotationDamping = 1f;

                   pos_x =  -0.9f;
                  pos_y =  3.5f;
                  pos_z =   3.1f;


                  rot_y = 0f;

         }


    // Target is shifted 3 to the left; mode 10 mirrors this with 3 to the right.
    if(CAMERA_MODE1==2)
         {
               distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
               rotationDamping = 0.5f;

                   pos_x =  -3f;
                   pos_y =  3f;
                   pos_z =   0f;

                    rot_y = 0f;

         }
// Modes 3 to 9 share the same chase settings and step rot_y around the car through 45, 90, 135,
// 180, -135, -90 and -45, so repeated presses orbit the view.
if(CAMERA_MODE1==3)
         {
               distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
 rotationDamping = 1.5f;

                      rot_y = 45f;

                    pos_x = 0f;
                        pos_y = 1.5f;
                    pos_z = 0f;


         }
if(CAMERA_MODE1==4)
         {
               distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
 rotationDamping = 1.5f;

                     rot_y = 90f;

                       pos_x = 0f;
                        pos_y = 1.5f;
                    pos_z = 0f;


         }
         if(CAMERA_MODE1==5)
         {
               distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
 rotationDamping = 1.5f;

                       rot_y = 135f;

                       pos_x = 0f;
                        pos_y = 1.5f;
                    pos_z = 1.5f;


         }
    if(CAMERA_MODE1==6)
         {
               distance = 11.5f;
               height = 3.5F;
               heightDamping = 1.5f;
 rotationDamping = 1.5f;

                       rot_y = 180f;

                       pos_x = 0f;
                        pos_y = 0.5f;
                    pos_z = 0f;


         }
         if(CAMERA_MODE1==7)
         {
               distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
 rotationDamping = 1.5f;

pos_x = 0f;
                        pos_y = 1.5f;
                    pos_z = 2f;
                       rot_y = -135f;

         }

         if(CAMERA_MODE1==8)
         {
               distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
 rotationDamping = 1.5f;

                       rot_y = -90f;

                     pos_x = 0f;
                        pos_y = 1.5f;
                    pos_z = 0f;


         }
if(CAMERA_MODE1==9)
         {
               distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
 rotationDamping = 1.5f;

                      rot_y = -45f;

                    pos_x = 0f;
                        pos_y = 1.5f;
                    pos_z = 0f;


         }

          if(CAMERA_MODE1==10)
         {
               distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
               rotationDamping = 1.5f;

                   pos_x =   3f;
                   pos_y =  3f;
                   pos_z =   0f;

                    rot_y = 0f;

         }

         // High view: the camera sits 10.5 above and 8 behind a target close to the parent's
         // origin.
         if(CAMERA_MODE1==11)
         {
                distance = 8f; 
                height = 10.5F;
               heightDamping = 1.5f;
               rotationDamping = 1.5f;

                 rot_y = 0f;

            pos_x = 0f;
                        pos_y = 1f;
                    pos_z = 0f;


         }

     
}



    /// <summary>
    /// Runs after the vehicle has moved this frame, so the camera follows the target's final pose.
    /// </summary>
    void LateUpdate() {
        // The target pose is refreshed every frame from the mode values, so a mode change takes
        // effect on the next frame.
        target.transform.localPosition = new Vector3(pos_x, pos_y, pos_z);
        target.transform.localEulerAngles = new Vector3(0, rot_y, 0);


       if (CAMERA_MODE1>=12){CAMERA_MODE1=0;}


       // Every mode except 1 turns the mirrors off each frame and runs a damped chase.
       if(CAMERA_MODE1<1 || CAMERA_MODE1>1)
       {

CameraZerkalo.SetActive(false);
CameraZerkalo2.SetActive(false);


        // With rotationDamping 1.5 at 60 frames per second, each frame closes about 1.5 × 0.0167 ≈
        // 2.5% of the remaining yaw gap; heightDamping works the same way on height.
        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;

        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

        // Damp the height
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        // Convert the angle into a rotation
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // The horizontal offset uses only the damped yaw, so the vehicle's pitch and roll never
        // tilt the camera's position; height comes from the separate damped value.
        transform.position -= currentRotation * Vector3.forward * distance;

        // Set the height of the camera
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);


        // Always look at the target
        transform.LookAt(target);

        }
       

// Mode 1 has no damping: each frame the camera takes target's position and full rotation,
// including pitch and roll.
if(CAMERA_MODE1==1)
         {
         transform.position = new Vector3(target.transform.position.x, target.transform.position.y, target.transform.position.z);
        transform.rotation = Quaternion.Euler(target.transform.eulerAngles.x, target.transform.eulerAngles.y, target.transform.eulerAngles.z); 
         }

    }



/// <summary>
/// Public entry point for cycling views; it does nothing while target is unassigned.
/// </summary>
public void Change_my_Camera(){

       if(!target) return;


       // For example, 11 becomes 12, the 12 is saved, and the value is then wrapped to 0 below;
       // Start wraps a saved 12 on the next load.
       CAMERA_MODE1=CAMERA_MODE1+1;

    PlayerPrefs.SetInt("CAMERA_MODE1", CAMERA_MODE1);
PlayerPrefs.Save ();

       if (CAMERA_MODE1>=12){CAMERA_MODE1=0;}


    // Mirrors are not switched off here; LateUpdate turns them off on the next frame when the new
    // mode is not 1.
    Camera_modes();
     
}


/// <summary>
/// Expects CAMERA_MODE1 to be in 0 to 11 already, since any other value matches no branch and
/// leaves the previous settings in place.
/// </summary>
void Camera_modes()
      {

         if (Ambient) 
  {
     if(CAMERA_MODE1<1 || CAMERA_MODE1>1){ Ambient.volume = 0.85f; }
     if(CAMERA_MODE1==1){ Ambient.volume = 0.2f; }
   }

         if(CAMERA_MODE1==0)
         {
                          distance = 10.2f;
               height = 3.5F;
               heightDamping = 1.5f;
               rotationDamping = 0.85f;

                   pos_x = 0f;
                  pos_y = 4f;
                  pos_z =  -1f;

                  rot_y = 0f;

         }

         if(CAMERA_MODE1==1)
         {
CameraZerkalo.SetActive(true);
CameraZerkalo2.SetActive(true);

              distance = 1f;
               height = 1F;
               heightDamping = 1f;
               rotationDamping = 1f;

                   pos_x =  -0.9f;
                  pos_y =  3.5f;
                  pos_z =   3.1f;


                  rot_y = 0f;

         }

         if(CAMERA_MODE1==2)
         {
                distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
               rotationDamping = 0.5f;

                   pos_x =  -3f;
                   pos_y =  3f;
                   pos_z =   0f;

                    rot_y = 0f;

         }
if(CAMERA_MODE1==3)
         {
               distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
 rotationDamping = 1.5f;

                      rot_y = 45f;

                    pos_x = 0f;
                        pos_y = 1.5f;
                    pos_z = 0f;


         }
         if(CAMERA_MODE1==4)
         {
               distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
 rotationDamping = 1.5f;

                     rot_y = 90f;

                       pos_x = 0f;
                        pos_y = 1.5f;
                    pos_z = 0f;


         }
    if(CAMERA_MODE1==5)
         {
               distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
 rotationDamping = 1.5f;

                       rot_y = 135f;

                       pos_x = 0f;
                        pos_y = 1.5f;
                    pos_z = 1.5f;


         }
    if(CAMERA_MODE1==6)
         {
               distance = 11.5f;
               height = 3.5F;
               heightDamping = 1.5f;
 rotationDamping = 1.5f;

                       rot_y = 180f;

                       pos_x = 0f;
                        pos_y = 0.5f;
                    pos_z = 0f;


         }
    if(CAMERA_MODE1==7)
         {
               distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
 rotationDamping = 1.5f;

pos_x = 0f;
                        pos_y = 1.5f;
                    pos_z = 2f;
                       rot_y = -135f;

         }

         if(CAMERA_MODE1==8)
         {
               distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
 rotationDamping = 1.5f;

                       rot_y = -90f;

                     pos_x = 0f;
                        pos_y = 1.5f;
                    pos_z = 0f;


         }
    if(CAMERA_MODE1==9)
         {
               distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
 rotationDamping = 1.5f;

                      rot_y = -45f;

                    pos_x = 0f;
                        pos_y = 1.5f;
                    pos_z = 0f;


         }

if(CAMERA_MODE1==10)
         {
                distance = 10.5f;
               height = 3.5F;
               heightDamping = 1.5f;
               rotationDamping = 1.5f;

                   pos_x =   3f;
                   pos_y =  3f;
                   pos_z =   0f;

                    rot_y = 0f;

         }

  if(CAMERA_MODE1==11)
         {
                distance = 8f; 
                height = 10.5F;
               heightDamping = 1.5f;
               rotationDamping = 1.5f;

                 rot_y = 0f;

            pos_x = 0f;
                        pos_y = 1f;
                    pos_z = 0f;


         }

     
}

}
