using UnityEngine;

public class screenresolution : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	private void Update()
	{
	}
}
