/*
 * The water version of the wheel trigger, with the same Koleso1 game-over path. The splash path
 * spawns two particle systems, PS and PS2, at the height of the Water transform. Water is not
 * looked up at Start, so it has to be assigned in the inspector.
 */
using UnityEngine;

public class Triger_die_wat : MonoBehaviour {
    public RCC_Camera ScriptCamera;
    public Transform car;
    public ParticleSystem PS;
    public ParticleSystem PS2;
    public GameObject ShadowProjector;
    public Transform Water;

    void Start()
    {
        ScriptCamera= GameObject.Find("MainCameraGame").GetComponent<RCC_Camera>();
        ScriptCamera.enabled = true;
        car = GameObject.Find("ZIL131").GetComponent<Transform>();
        ShadowProjector = GameObject.Find("shadows");
    }

    void Update()
    {
    }

    void OnTriggerEnter(Collider trigerrrr)
    {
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
            // Since Koleso1 is taken by the first branch, only Koleso3 actually reaches the splash
            // spawn.
            if (trigerrrr.gameObject.name == "Koleso1" || trigerrrr.gameObject.name == "Koleso3")
            {
                // Only PS is tested here, and it gates both spawns below.
                if (PS)
                {
                    // PS is offset 3.5 units along world Z, not along the car's forward, while
                    // PS2 sits at the car's position; both take the water surface height.
                    Instantiate(PS, new Vector3(car.transform.position.x, Water.transform.position.y, car.transform.position.z+3.5f), Quaternion.Euler(-90f, 0f, 0f));
                    Instantiate(PS2, new Vector3(car.transform.position.x, Water.transform.position.y,  car.transform.position.z),        Quaternion.Euler(-90f, 0f, 0f));
                }
            }
        }
    }
}
