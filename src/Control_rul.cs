/*
 * Turns the Rul object about its local z axis while A is held. It also publishes the A and D key
 * states in the static Vlevo and Vpravo ints, as 1 when held and 0 when not.
 */
using UnityEngine;

public class Control_rul : MonoBehaviour {
    
    public GameObject Rul;
    public int Time_1;
    public static int Vlevo;
    public static int Vpravo;
    public static int Vlevo_ver;
    public static int Vpravo_ver;
     public float gradus_rul;
     public float Speed_rotate;
     public float Speed_rotate2;

     void Start(){
     }

     void Update () {

        gradus_rul = Rul.transform.localEulerAngles.z;

        if(Input.GetKey(KeyCode.A)){
            
            Vlevo = 1;
            Rul.transform.Rotate(0f, 0f, -Speed_rotate * Time.deltaTime);
            
        }else{
            
            Vlevo = 0;
            
            // When A is released, the wheel turns back at the same Speed_rotate rate until it is
            // straight.
            if(gradus_rul > 180f){
                
                Rul.transform.Rotate(0f, 0f, Mathf.Min(Speed_rotate * Time.deltaTime, 360f - gradus_rul));
        
            }
        }

        if(Input.GetKey(KeyCode.D)){
            
            Vpravo = 1;
           
        }else{
           
            Vpravo = 0;
        }
        
	}
}
