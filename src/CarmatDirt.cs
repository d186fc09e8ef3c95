/*
 * Fades the dirt on the truck body and wheel materials in and out by setting their colour alpha
 * from two running values. Every 25th frame the values rise while
 * ManagerWaterDirt_WH_4.WaterDirtON is set and fall while WaterON is set, in both cases only when
 * the car's speed is above 1. They are then clamped to 0..1.
 */
using UnityEngine;

public class CarmatDirt : MonoBehaviour {
    public Renderer Car;
    public Material CarDirt;
    public Material[] KolesoMat;
    private float Alpha;
    private float Alpha2;
    private float Alpha3;
    private float Alpha4;
    
    public RCC_CarControllerV3 rcccar;
	// Use this for initialization
	void Start ()
	{
        Alpha = .0f;
        Alpha2 = .0f;
        Alpha3 = .0f;
       
       CarDirt.color = new Color(1f , 1f , 1f , Alpha);
       KolesoMat[0].color = new Color(1f , 1f , 1f , Alpha2);
       KolesoMat[1].color = new Color(1f , 1f , 1f , Alpha);
       KolesoMat[2].color = new Color(1f , 1f , 1f , Alpha);
        
	}
	
	// Update is called once per frame
	void LateUpdate ()
    {
        // Colours are written before Alpha changes, so the materials show the value from the
        // previous 25-frame step. When both branches run in one step, Alpha changes by 2.1 minus
        // 2.5, that is -0.4, times deltaTime.
        if(Time.frameCount % 25 == 0)
        {
            if (ManagerWaterDirt_WH_4.WaterDirtON && rcccar.speed > 1f)
            {
                CarDirt.color = new Color(1f, 1f, 1f, Alpha);
                KolesoMat[0].color = new Color(1f, 1f, 1f, Alpha2);
                KolesoMat[1].color = new Color(1f, 1f, 1f, Alpha);
                KolesoMat[2].color = new Color(1f, 1f, 1f, Alpha);

                Alpha += 2.1f * Time.deltaTime;
                Alpha2 += 6.5f * Time.deltaTime;

            }

            if (ManagerWaterDirt_WH_4.WaterON && rcccar.speed > 1f)
            {
                CarDirt.color = new Color(1f, 1f, 1f, Alpha);
                KolesoMat[0].color = new Color(1f, 1f, 1f, Alpha2);
                KolesoMat[1].color = new Color(1f, 1f, 1f, Alpha);
                KolesoMat[2].color = new Color(1f, 1f, 1f, Alpha);

                Alpha -= 2.5f * Time.deltaTime;
                Alpha2 -= 2.5f * Time.deltaTime;
            }

            // Clamping after both updates keeps alpha within 0..1. For example, 0.98 plus 2.1 ×
            // 0.016 gives 1.0136, which becomes 1.
            if (Alpha >= 1f )
            {
            	Alpha = 1f;
            }
                
            if (Alpha2 >= 1f )
            {
            	Alpha2 = 1f;
            }

            if (Alpha <= 0f)
            {
                Alpha = 0f;
            }

            if (Alpha2 <= 0f)
            {
                Alpha2 = 0f;
            }

        }
    }
}
