/*
 * Every 80th frame, if the object named ZIL131 is within 2.7 units of this object, hides
 * Finish_object and sets PauseRCS.FinishLevel to 1.
 */
using UnityEngine;

public class Finish : MonoBehaviour {
	
	public Transform car_pivot;
	public GameObject Finish_object;

	void Start () {

		car_pivot = GameObject.Find("ZIL131").transform;

	}
	
	void LateUpdate () {

        if (Time.frameCount % 80 == 0)
        {
            float dist = Vector3.Distance(car_pivot.position, transform.position);
            if (dist < 2.7f)
            {
                Finish_object.SetActive(false);
                PauseRCS.FinishLevel = 1;
            }
        }

	}
}
