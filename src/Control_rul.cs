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
     public float povorot_rul;

     void Start(){
     }

     void Update () {

        gradus_rul = Rul.transform.localEulerAngles.z;

        if(Input.GetKey(KeyCode.A)){
            
            Vlevo = 1;
            Rul.transform.Rotate(0f, 0f, -Speed_rotate * Time.deltaTime);
            povorot_rul += Speed_rotate * Time.deltaTime;
            
        }else{
            
            Vlevo = 0;
            
            // When A is released, the wheel turns back by as much as A turned it (povorot_rul), at
            // the same Speed_rotate rate, until it is straight.
            if(povorot_rul > 0f){
                
                float shag = Mathf.Min(Speed_rotate * Time.deltaTime, povorot_rul);
                Rul.transform.Rotate(0f, 0f, shag);
                povorot_rul -= shag;
        
            }
        }

        if(Input.GetKey(KeyCode.D)){
            
            Vpravo = 1;
           
        }else{
           
            Vpravo = 0;
        }
        
	}
}
