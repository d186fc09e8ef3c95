/*
 * While a collider named TrigerFinish stays in this trigger, hides Finish_object and sets
 * PauseRCS.FinishLevel to 1 on every physics step.
 */
using UnityEngine;

public class FinishTrigerParking : MonoBehaviour {

    public GameObject Finish_object;

    void Start()
    {

    }

    void Update()
    {

    }

    void OnTriggerStay(Collider trigerrrr)
    {

        if (trigerrrr.gameObject.name == "TrigerFinish")
        {

                Finish_object.SetActive(false);
                PauseRCS.FinishLevel = 1;

        }

    }
}
