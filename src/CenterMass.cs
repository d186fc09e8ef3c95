/*
 * Sets the Rigidbody's centre of mass to com's local position, scaled per axis by this object's
 * local scale. For example, (0, 1, 2) at scale 2 gives (0, 2, 4).
 */
using UnityEngine;

public class CenterMass : MonoBehaviour {

    public Transform com;
    public Rigidbody rb;

    void Start () {

        rb = GetComponent<Rigidbody>();

        rb.centerOfMass = new Vector3(com.localPosition.x * transform.localScale.x, com.localPosition.y * transform.localScale.y, com.localPosition.z * transform.localScale.z);
	}
	
}
