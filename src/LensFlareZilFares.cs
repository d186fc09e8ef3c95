/*
 * Holds a target Transform field, and its Start and Update bodies are empty.
 */
using UnityEngine;

public class LensFlareZilFares : MonoBehaviour {

	public Transform target;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
