/*
 * Every 20th frame, if the first car still exists, measures its distance to this object and
 * returns early when that distance exceeds Distance_gruz.
 */
using UnityEngine;

public class potera_gruza : MonoBehaviour {
public Transform[] cars;
public static int seletc_gruz_random;
public float Distance_gruz;

	void Start () {

	}

void LateUpdate () {

	if (Time.frameCount % 20 == 0) {
		if (cars [0] ) { 																	
			float distance_gruz = Vector3.Distance (cars [0].position,transform.position);
	
				if (distance_gruz > Distance_gruz) { 
					return; 										
		}
		}
	}
}
}
