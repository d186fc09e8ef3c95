/*
 * Scrolls the assigned material's main texture vertically; the offset is derived from elapsed
 * time, not accumulated, so it grows steadily at scrollSpeed per second.
 */
using UnityEngine;

public class StekloRain : MonoBehaviour {

    public Renderer Steklo;
    public Material StekloMat;
    public float offset;
    public float scrollSpeed;

	// Use this for initialization
	void Start () {
       
	}
	
	// Update is called once per frame
	void Update () {
        offset = Time.time * scrollSpeed;
        StekloMat.mainTextureOffset = new Vector2(0f, offset);
	}
}
