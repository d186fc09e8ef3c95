/*
 * Spawns numberOfObjects UI bars in a row beside RadioPiv, then every frame sets each bar's height
 * from the lowest spectrum bins of this object's AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicVisulisation : MonoBehaviour {

public AudioSource MusicTrack; 

public Image RadioPiv;
public Image prefab;

public GameObject[] cubes;

public int numberOfObjects = 5;
public float radius = 5f;
float[] spectrum = new float[512];
	
	void Start () {
	MusicTrack = GetComponent<AudioSource>();

		// отрисовка спектра
		for(int i=0; i< numberOfObjects; i++){
 
		// Example: with a 1920-pixel screen and 5 bars, i = 2 gives 3840 / 4.5 / 5, about 171
		// pixels right of RadioPiv.
		float angle = i*Screen.width/4.5f/numberOfObjects;
		Vector3 pos = new Vector3(RadioPiv.transform.position.x + Mathf.Max(angle,angle), RadioPiv.transform.position.y,RadioPiv.transform.position.z);
		prefab.rectTransform.localScale = new Vector3((Screen.width/numberOfObjects)/Screen.width + 0.95f,1,1);
		Instantiate(prefab, pos, Quaternion.identity);
			}
	// Bars are collected by the VisualR tag, so at least numberOfObjects tagged objects must
	// exist.
	cubes = GameObject.FindGameObjectsWithTag("VisualR");
}

void LateUpdate () {
	
		MusicTrack.GetSpectrumData(spectrum,0,FFTWindow.Hamming);

		for(int i=0; i< numberOfObjects; i++){
		cubes[i].transform.SetParent (RadioPiv.transform);
		Vector3 objScale = cubes[i].transform.localScale;
		objScale.y = spectrum[i]*16;   																		//8 или 16
		cubes[i].transform.localScale = objScale;																	//передаем значения изменений высоты в объекты по тегу
			}
	}
}
