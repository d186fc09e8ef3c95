/*
 * A wheel-contact trigger: when the collider named "Koleso1" enters, it hides the "shadows"
 * object, disables the RCC_Camera on "MainCameraGame" and sets the shared PauseRCS.GameOver flag
 * to 1. Entries by other wheels spawn the particle system PS under the car. The scene objects are
 * found by name at Start, so they must exist when the trigger starts.
 */
using UnityEngine;

public class Triger_die : MonoBehaviour {
    public RCC_Camera ScriptCamera;
    public Transform car;
    public ParticleSystem PS;
    public GameObject ShadowProjector;

	void Start () {
        ScriptCamera= GameObject.Find("MainCameraGame").GetComponent<RCC_Camera>();
        // The game-over branch is the one that turns the camera off, so it starts out enabled
        // here.
        ScriptCamera.enabled = true;
        car = GameObject.Find("ZIL131").GetComponent<Transform>();
        ShadowProjector = GameObject.Find("shadows");
    }

    void Update()
    {
    }

    void OnTriggerEnter(Collider trigerrrr)
    {
        // Names are compared exactly, so only an object named precisely "Koleso1" triggers game
        // over.
        if (trigerrrr.gameObject.name == "Koleso1")
        {
            if (ShadowProjector)
            {
                ShadowProjector.SetActive(false);
            }
            ScriptCamera.enabled = false;
            PauseRCS.GameOver = 1;
        }
        else
        {
            // Koleso1 is already handled by the branch above, so only Koleso2, Koleso3 and Koleso4
            // reach the spawn.
            if (trigerrrr.gameObject.name == "Koleso1" || 
                trigerrrr.gameObject.name == "Koleso2" || 
                trigerrrr.gameObject.name == "Koleso3" || 
                trigerrrr.gameObject.name == "Koleso4")
            {
                if (PS)
                {
                    // The effect uses the car's x and z but this trigger's own height, so it
                    // sits at the trigger surface; every qualifying entry creates a new
                    // instance.
                    Instantiate(PS, new Vector3(car.transform.position.x, this.transform.position.y, car.transform.position.z), Quaternion.Euler(-90f, 0f, 0f));
                }
            }
        }
    }
}
