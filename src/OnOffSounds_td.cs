using UnityEngine;

public class OnOffSounds_td : MonoBehaviour 
{
	
	public GameObject Music_Listern;
 
	// Use this for initialization
	private void Start()
	 {
	 }

	private void LateUpdate()
	 {
	 }
}
