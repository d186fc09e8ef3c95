/*
 * Picks the time of day and weather once in Awake and applies them to the sky, fog, sun shadows,
 * window glass and street lights. Awake may roll one of nineteen preset hours, derives the static
 * Night flag from the hour, and rolls Random_Pogoda from 0 to 6. It then removes the Rain or Show
 * objects according to POGODA_TIME_YAER and applies the chosen preset. Afterwards, LateUpdate
 * spawns lightning around the camera only while Random_Pogoda is 4.
 */
using UnityEngine;

public class Pogoda : MonoBehaviour {

public int Random_hour;
public TOD_Sky sky;    
public GameObject[] StolbLights;
/// <summary>
/// This is static, so other scripts can read it without a reference. Awake sets it to 0 for hours
/// from 18 through 6 and to 1 otherwise.
/// </summary>
public static int Night;          
public int Random_Pogoda;                                //0 - ясно 1 - Дождь 2 - Ливень 3 - Туман 4 - Гроза 5 - Метель 6 - Жара
int HoursRandom;
public GameObject Rain;
public GameObject Show;
public Light Sun;

public Renderer Steklo;
public Texture[] StekloTex;

public Light Molny;
public float TimerMolny;

public GameObject Cam;
public int Random_Molny;
public int POGODA_TIME_YAER;

public StekloRain ScriptRainsteklo;

void Awake () {
// The rain-on-glass script stays off unless preset 1 or 2 turns it on below.
ScriptRainsteklo.enabled = false;
TimerMolny = 0;

		sky = GetComponent<TOD_Sky>();

			// Integer Random.Range excludes its upper bound, so HoursRandom runs from 0 to 18 and
			// every value has a branch. When Random_hour is not 1, the sky keeps its own hour.
			if (Random_hour == 1) {
HoursRandom = Random.Range(0,19);
			if (HoursRandom == 0){
			sky.Cycle.Hour = 5.3f;
				}
			if (HoursRandom == 1){
			sky.Cycle.Hour = 22;
				}
			if (HoursRandom == 2){
			sky.Cycle.Hour = 10f;
				}
			if (HoursRandom == 3){
			sky.Cycle.Hour = 12.5f;
				}
			if (HoursRandom == 4){
			sky.Cycle.Hour = 14.5f;
				}
			if (HoursRandom == 5){
			sky.Cycle.Hour = 16.5f;
				}
			if (HoursRandom == 6){
			sky.Cycle.Hour = 18.5f;
				}
			if (HoursRandom == 7){
			sky.Cycle.Hour = 20;
				}
			if (HoursRandom == 8){
			sky.Cycle.Hour = 22;
				}
			if (HoursRandom == 9){
			sky.Cycle.Hour = 23.5f;
				}
			if (HoursRandom == 10){
			sky.Cycle.Hour = 20;
				}
			if (HoursRandom == 11){
			sky.Cycle.Hour = 22;
				}
			if (HoursRandom == 12){
			sky.Cycle.Hour = 5;
				}
			if (HoursRandom == 13){
			sky.Cycle.Hour = 11;
				}
			if (HoursRandom == 14){
			sky.Cycle.Hour = 19;
				}
			if (HoursRandom == 15){
			sky.Cycle.Hour = 13;
				}
			if (HoursRandom == 16){
			sky.Cycle.Hour = 11;
				}
			if (HoursRandom == 17){
			sky.Cycle.Hour = 11.5f;
				}
			if (HoursRandom == 18){
			sky.Cycle.Hour = 14;
				}
			}

				// Resets the glass to texture 0 at 1x tiling; the rain presets replace both.
				Steklo.material.mainTexture = StekloTex[0];

				Steklo.material.mainTextureScale = new Vector2 (1, 1);
			// Example: hour 5.3 gives Night 0, and hour 12.5 gives Night 1.
			if (sky.Cycle.Hour >= 18f || sky.Cycle.Hour <= 6f) {
			Night = 0;
			} else {
			Night = 1;
			}

Random_Pogoda = Random.Range(0,7);
	if (POGODA_TIME_YAER == 0) {
	Destroy (Show);
		// With POGODA_TIME_YAER 0, Rain survives only for presets 1 and 2. Destroy takes effect at
		// the end of the frame.
		if (Random_Pogoda == 0 || Random_Pogoda >= 3){
		Destroy (Rain);
			}
		}
	// With POGODA_TIME_YAER 1, Rain is removed whatever the preset, and Show is kept.
	if (POGODA_TIME_YAER == 1) {
	Destroy (Rain);
	}

if (Random_Pogoda == 0) {

	GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
	GetComponent<TOD_Weather>().Clouds = TOD_CloudType.None;
	GetComponent<TOD_Sky>().Atmosphere.Fogginess = 0;

	RenderSettings.fog = false;
	RenderSettings.fogStartDistance = +300;
	RenderSettings.fogEndDistance = +500;
}

// Presets 1 and 2 differ only in fogginess and fog distances. Both tile wet-glass texture 1 at 4x,
// activate Rain and turn off sun shadows.
if (Random_Pogoda == 1) {

	Steklo.material.mainTexture = StekloTex[1];
	ScriptRainsteklo.enabled = true;
	Steklo.material.mainTextureScale = new Vector2 (4, 4);

	GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Fog;
	GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Overcast;
	GetComponent<TOD_Sky>().Atmosphere.Fogginess = 0.75f;

	RenderSettings.fog = true;
	RenderSettings.fogStartDistance = 10;
	RenderSettings.fogEndDistance = 200;

	Rain.SetActive (true);

	Sun.shadows = UnityEngine.LightShadows.None;
}

if (Random_Pogoda == 2) {

	Steklo.material.mainTexture = StekloTex[1];
    ScriptRainsteklo.enabled = true;
	Steklo.material.mainTextureScale = new Vector2 (4, 4);

	GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Fog;
	GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Overcast;
	GetComponent<TOD_Sky>().Atmosphere.Fogginess = 0.65f;
	RenderSettings.fog = true;
	RenderSettings.fogStartDistance = 50;
	RenderSettings.fogEndDistance = 300;

	Rain.SetActive (true);

	Sun.shadows = UnityEngine.LightShadows.None;
}

if (Random_Pogoda == 3) {

	GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Fog;
	GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Broken;
	GetComponent<TOD_Sky>().Atmosphere.Fogginess = 1f;
	RenderSettings.fog = true;
	RenderSettings.fogStartDistance = 20;
	RenderSettings.fogEndDistance = 200;

	Sun.shadows = UnityEngine.LightShadows.None;
}

if (Random_Pogoda == 4) {

	GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Storm;
	GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Broken;
	GetComponent<TOD_Sky>().Atmosphere.Fogginess = 0.25f;

	RenderSettings.fog = true;
	RenderSettings.fogStartDistance = 100f;
	RenderSettings.fogEndDistance = 300f;
}

if (Random_Pogoda == 5) {

	GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
	GetComponent<TOD_Weather>().Clouds = TOD_CloudType.None;
	GetComponent<TOD_Sky>().Atmosphere.Fogginess = 0;
	RenderSettings.fog = true;
	RenderSettings.fogStartDistance = 300;
	RenderSettings.fogEndDistance = 500;
}

if (Random_Pogoda == 6) {

	GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
	GetComponent<TOD_Weather>().Clouds = TOD_CloudType.None;
	GetComponent<TOD_Sky>().Atmosphere.Fogginess = 0;
	RenderSettings.fog = true;
	RenderSettings.fogStartDistance = 300;
	RenderSettings.fogEndDistance = 500;
}

// Night 1 removes every active object tagged Stolb.
if (Night == 1) {
		StolbLights = GameObject.FindGameObjectsWithTag ("Stolb");
	for (int i = 0; i < StolbLights.Length; i++) {
		Destroy (StolbLights [i]);
	}
}
}
	void Start () {
		// The camera is found by object name, so it must be named MainCamera and be active.
		Cam = GameObject.Find ("MainCamera");
	}
	
	void LateUpdate () {
	// Lightning is rolled only on every 20th frame, and only for preset 4.
	if (Time.frameCount % 20 == 0 && Random_Pogoda == 4) {
		MolnyOn ();
		}
	}
		
void MolnyOn () {

	// Example at 60 fps: a deltaTime of about 0.0167 times 20 adds about 0.33 per call, so the
	// timer reaches 1 after three calls, about every 60 frames.
	TimerMolny += Time.deltaTime * 20;

		if (TimerMolny >= 1) {
		// Only the value 2 out of 0 to 2 spawns a flash, which is roughly one roll in three.
		Random_Molny = Random.Range(0,3);

		if (Random_Molny == 2) {									
		// Cloning the Molny light places the flash 70 to 119 units above the camera and from -230
		// to 229 units away on x and z.
		Instantiate (Molny, new Vector3 (Cam.transform.position.x + UnityEngine.Random.Range(-230,230), Cam.transform.position.y+ UnityEngine.Random.Range(70,120), Cam.transform.position.z + UnityEngine.Random.Range(-230,230)), transform.rotation);
			}

		TimerMolny = 0f;
			}
		
	}
}
