/*
 * Starts its Light at intensity 5 and lowers it by 3 per second, disabling it after about 1.67 s.
 * The object is destroyed 4 s after Start.
 */
using UnityEngine;

public class Dest : MonoBehaviour {

    Light Ligh;
    float inte;
    
	// Use this for initialization
	void Start () {

		Destroy (gameObject, 4f);

		Ligh = GetComponent<Light>();

		inte = 5f;

		Ligh.intensity = inte;
	}
	
	// Update is called once per frame
	void Update ()
    {

   inte -= 3f * Time.deltaTime;
   Ligh.intensity = inte;

   if(inte <= .0f)
   {
   	Ligh.enabled = false;
   }

	}
}
