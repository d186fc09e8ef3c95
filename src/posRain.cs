/*
 * Keeps this object at Pivot's position plus the X, Y, Z offset on every frame.
 */
using UnityEngine;

public class posRain : MonoBehaviour {
	public GameObject Pivot;
	public float X;
	public float Y;
	public float Z;

	void Start () {
	}
	
void Update () {
	transform.position = new Vector3 (Pivot.transform.position.x + X, Pivot.transform.position.y + Y, Pivot.transform.position.z + Z);
	}
}
