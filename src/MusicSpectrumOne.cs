/*
 * Each frame, reads 256 spectrum bins from the first channel of this object's AudioSource and
 * draws four Scene-view debug polylines: linear, log of amplitude, log of bin index, and log on
 * both axes. Y offsets and separate z values keep the plots apart.
 */
using UnityEngine;

public class MusicSpectrumOne : MonoBehaviour {
	AudioSource audio;
	float[] spectrum = new float[256];

void Start () {
	audio = GetComponent<AudioSource>();
}
	
void Update () {
	audio.GetSpectrumData(spectrum,0,FFTWindow.BlackmanHarris);
	
		// The loop stops at Length - 1 because the linear line reads spectrum[i + 1].
		for (int i = 1; i < spectrum.Length - 1; i++) { //линейный
		Debug.DrawLine (new Vector3 (i - 1, spectrum [i] + 10, 0), new Vector3 (i, spectrum [i + 1] + 10, 0), Color.red);
		
				// логарифмический по высоте
		Debug.DrawLine (new Vector3 (i - 1, Mathf.Log(spectrum[i - 1]) + 10, 2), new Vector3 (i, Mathf.Log(spectrum[i]) + 10, 2), Color.cyan);
		
					// логарифмический по оси х
		Debug.DrawLine (new Vector3 (Mathf.Log(i - 1), spectrum[i - 1] - 10 , 1), new Vector3 (Mathf.Log(i), spectrum[i] - 10, 1), Color.green);
		
						//логарифмический по осям х и у
		Debug.DrawLine (new Vector3 (Mathf.Log(i - 1), Mathf.Log(spectrum[i - 1]), 3), new Vector3 (Mathf.Log(i), Mathf.Log(spectrum[i]), 3), Color.yellow);
		}
	}
}
