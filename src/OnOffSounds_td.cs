using UnityEngine;

public class OnOffSounds_td : MonoBehaviour 
{
	
	public GameObject Music_Listern;
 
	 public OnOffSounds_td()
	 {
		return;
	 }

	// Use this for initialization
	private void Start()
	 {
	 }

	private void LateUpdate()
	 {
	 }
}
