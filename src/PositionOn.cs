/*
 * Snaps this object to Pivot's position every 20th frame and leaves its rotation unchanged.
 */
using UnityEngine;

public class PositionOn : MonoBehaviour {
	public GameObject Pivot;
	
	void Start () {
	}

void LateUpdate () {
	if (Time.frameCount % 20 == 0) {
		transform.position = Pivot.transform.position;
			}
	}
}
