/*
 * Flags each wheel object that is inside this water trigger and moving. It does this by writing
 * static fields on ManagerWaterDirt_WH_4, which CarmatDirt reads every frame. Enter sets a wheel's
 * flag, Stay re-checks the flag against Player_speedw4 on every physics step, and Exit clears it,
 * and each match also records this trigger's height in PoswatY. The flags are static, so all water
 * triggers in a scene share them, and leaving one trigger clears a wheel's flag even while the
 * wheel touches another. Wheels are matched by exact GameObject name, so renaming one breaks the
 * link.
 */
using UnityEngine;

public class WaterTriggers : MonoBehaviour {
   /// <summary>
   /// Static fields outlive a scene load, so the first four flags are cleared here before any
   /// trigger callback runs.
   /// </summary>
   void Start () {
    ManagerWaterDirt_WH_4.WaterON = false;
    ManagerWaterDirt_WH_4.WaterON2 = false;
    ManagerWaterDirt_WH_4.WaterON3 = false;
    ManagerWaterDirt_WH_4.WaterON4 = false;
	}
	
	void LateUpdate () {
    
	}

    /// <summary>
    /// Runs once when a collider first overlaps this trigger. The else-if chain sets at most one
    /// flag, and colliders with any other name are ignored. The flag is set whatever the speed, and
    /// the first Stay call then applies the speed rule.
    /// </summary>
    void OnTriggerEnter(Collider trigerrrr)
    {
        if(trigerrrr.gameObject.name == "Koleso1" )
        {
           ManagerWaterDirt_WH_4.WaterON = true;
           // PoswatY is a single shared value, so with several water triggers it holds the height
           // of whichever trigger a wheel entered or stayed in most recently.
           ManagerWaterDirt_WH_4.PoswatY = transform.position.y;
        }
        else
        if(trigerrrr.gameObject.name == "Koleso2")
        {
            ManagerWaterDirt_WH_4.WaterON2 = true;
            ManagerWaterDirt_WH_4.PoswatY = transform.position.y;
        }
        else
        if(trigerrrr.gameObject.name == "Koleso3" )
        {
            ManagerWaterDirt_WH_4.WaterON3 = true;
            ManagerWaterDirt_WH_4.PoswatY = transform.position.y;
        }
         else
        if(trigerrrr.gameObject.name == "Koleso4" )
        {
            ManagerWaterDirt_WH_4.WaterON4 = true;
            ManagerWaterDirt_WH_4.PoswatY = transform.position.y;
        }
         else

        if (trigerrrr.gameObject.name == "Koleso5")
        {
            ManagerWaterDirt_WH_4.WaterON5 = true;
            ManagerWaterDirt_WH_4.PoswatY = transform.position.y;
        }
         else
        if (trigerrrr.gameObject.name == "Koleso6")
        {
            ManagerWaterDirt_WH_4.WaterON6 = true;
            ManagerWaterDirt_WH_4.PoswatY = transform.position.y;
        }
    }

    /// <summary>
    /// Runs on every physics step while a collider stays inside, so the wheel's flag follows the
    /// car's speed: at Player_speedw4 3 it is true, at 1 it is false. At exactly 2 the first test
    /// already matches, so the flag is true, and the second test only ever sees speeds below 2.
    /// </summary>
    void OnTriggerStay(Collider trigerrrr)
    {
        if (trigerrrr.gameObject.name == "Koleso1")
        {
            ManagerWaterDirt_WH_4.PoswatY = transform.position.y;

            if (ManagerWaterDirt_WH_4.Player_speedw4 >= 2f)
            {
                ManagerWaterDirt_WH_4.WaterON = true;
            }
            else
            if (ManagerWaterDirt_WH_4.Player_speedw4 <= 2f)
            {
                ManagerWaterDirt_WH_4.WaterON = false;
            }
        }
        else
        if (trigerrrr.gameObject.name == "Koleso2")
        {
            ManagerWaterDirt_WH_4.PoswatY = transform.position.y;

            if (ManagerWaterDirt_WH_4.Player_speedw4 >= 2f)
            {
                ManagerWaterDirt_WH_4.WaterON2 = true;
            }
            else
            if (ManagerWaterDirt_WH_4.Player_speedw4 <= 2f)
            {
                ManagerWaterDirt_WH_4.WaterON2 = false;
            }
        }
        else
        if (trigerrrr.gameObject.name == "Koleso3")
        {
            ManagerWaterDirt_WH_4.PoswatY = transform.position.y;

            if (ManagerWaterDirt_WH_4.Player_speedw4 >= 2f)
            {
                ManagerWaterDirt_WH_4.WaterON3 = true;
            }
            else
            if (ManagerWaterDirt_WH_4.Player_speedw4 <= 2f)
            {
                ManagerWaterDirt_WH_4.WaterON3 = false;
            }
        }
        else
        if (trigerrrr.gameObject.name == "Koleso4")
        {
            ManagerWaterDirt_WH_4.PoswatY = transform.position.y;

            if (ManagerWaterDirt_WH_4.Player_speedw4 >= 2f)
            {
                ManagerWaterDirt_WH_4.WaterON4 = true;
            }
            else
            if (ManagerWaterDirt_WH_4.Player_speedw4 <= 2f)
            {
                ManagerWaterDirt_WH_4.WaterON4 = false;
            }
        }
        else
        if (trigerrrr.gameObject.name == "Koleso5")
        {
              ManagerWaterDirt_WH_4.PoswatY = transform.position.y;

            if (ManagerWaterDirt_WH_4.Player_speedw4 >= 2f)
            {
                ManagerWaterDirt_WH_4.WaterON5 = true;
            }
            else
            if (ManagerWaterDirt_WH_4.Player_speedw4 <= 2f)
            {
                ManagerWaterDirt_WH_4.WaterON5 = false;
            }
        }
        else
        if (trigerrrr.gameObject.name == "Koleso6")
        {
              ManagerWaterDirt_WH_4.PoswatY = transform.position.y;

            if (ManagerWaterDirt_WH_4.Player_speedw4 >= 2f)
            {
                ManagerWaterDirt_WH_4.WaterON6 = true;
            }
            else
            if (ManagerWaterDirt_WH_4.Player_speedw4 <= 2f)
            {
                ManagerWaterDirt_WH_4.WaterON6 = false;
            }
        }
    }

    /// <summary>
    /// Clears only the flag of the wheel that left, and PoswatY keeps the last recorded height.
    /// </summary>
    void OnTriggerExit(Collider trigerrrr)
    {
        if (trigerrrr.gameObject.name == "Koleso1")
        {
            ManagerWaterDirt_WH_4.WaterON = false;
        }
        else
            if (trigerrrr.gameObject.name == "Koleso2")
            {
                ManagerWaterDirt_WH_4.WaterON2 = false;
            }
            else
                if (trigerrrr.gameObject.name == "Koleso3")
                {
                    ManagerWaterDirt_WH_4.WaterON3 = false;
                }
                else
                    if (trigerrrr.gameObject.name == "Koleso4")
                    {
                        ManagerWaterDirt_WH_4.WaterON4 = false;
                    }
                    else
                        if (trigerrrr.gameObject.name == "Koleso5")
                        {
                            ManagerWaterDirt_WH_4.WaterON5 = false;
                        }
                        else
                            if (trigerrrr.gameObject.name == "Koleso6")
                            {
                                ManagerWaterDirt_WH_4.WaterON6 = false;
                            }
    }
}
