/*
 * Each physics step, this compares how far the two wheels' suspensions are extended and pushes the
 * body up at the more compressed wheel and down at the other, in proportion to the difference, to
 * resist roll.
 */
using UnityEngine;

public class AntiRollBar : MonoBehaviour
{
	public WheelCollider WheelL;
	public WheelCollider WheelR;
	public float AntiRoll = 5000.0f;

	void FixedUpdate()
	{
		WheelHit hit;
		float travelL = 1.0f;
		float travelR = 1.0f;

		var groundedL = WheelL.GetGroundHit(out hit);
		if (groundedL)
			travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
		var groundedR = WheelR.GetGroundHit(out hit);
		if (groundedR)
			travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;

		var antiRollForce = (travelL - travelR) * AntiRoll;

		if (groundedL)
			GetComponent<Rigidbody>().AddForceAtPosition(WheelL.transform.up * -antiRollForce, WheelL.transform.position);
		if (groundedR)
			GetComponent<Rigidbody>().AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position);
	}
}
