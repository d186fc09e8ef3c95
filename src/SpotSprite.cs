/*
 * Turns this sprite about its vertical axis to face the object named "Camera", found once at
 * Start. The target's height is replaced with the sprite's own, so the sprite never tilts up or
 * down.
 */
using UnityEngine;

public class SpotSprite : MonoBehaviour {
    public Transform target;

	void Start () {
        target = GameObject.Find("Camera").transform;
    }


	void Update () {
        Vector3 targetPostition = new Vector3(target.position.x ,
                                       this.transform.position.y,
                                       target.position.z);
        Quaternion rotation = Quaternion.LookRotation(targetPostition - transform.position);

        // Slerp clamps t to 1, and with speed 100, t reaches 1 whenever deltaTime is 0.01 or more,
        // so at 100 fps or lower the turn is effectively instant.
        var speed = 100;
        transform.rotation = Quaternion.Slerp(transform.rotation,
                                               rotation,
                                               Time.deltaTime * speed);
	}
}
