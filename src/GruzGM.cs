/*
 * Every 50th frame, measures the distance from this object to the first RCC_CarControllerV3 found
 * at Start. Once that distance exceeds Distance_gruz it sets PauseRCS.GameOver to 1, for example
 * at 12 against a limit of 10.
 */
using UnityEngine;

public class GruzGM : MonoBehaviour {
	
	public Transform cars;
    public static int seletc_gruz_random;
	public float Distance_gruz;

	void Start () {

		cars = FindObjectOfType<RCC_CarControllerV3>().transform;

	}
	
	void LateUpdate () {

        if (Time.frameCount % 50 == 0)
        {
            if (cars != null)
            {
                float dist = Vector3.Distance(cars.position, transform.position);
                if (dist > Distance_gruz)
                {
                    PauseRCS.GameOver = 1;
                    return;
                }
            }
        }
    }
}
