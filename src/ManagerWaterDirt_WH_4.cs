/*
 * Drives splash particles and water sound for a six-wheel vehicle from static per-wheel flags that
 * trigger zones set. LateUpdate spreads its work by frame count. Every 15th frame it samples the
 * vehicle speed into the shared Player_speedw4 and moves each wheel's emitters to that wheel's x
 * and z at the last recorded water height PoswatY. Every 10th frame it plays or stops each emitter
 * according to its flag, and every 20th frame it fades WaterAudio. Koleso, PS_WATER and
 * PS_WATER_DIRT each need at least six entries, matched by index.
 */
using UnityEngine;

public class ManagerWaterDirt_WH_4 : MonoBehaviour {

	[Header("")]
	[Header("WATER AND DIRT SOUND")]
	[Header("WATER AND DIRT PARTICLES")]
	 public AudioSource DirtAudio;
	 public AudioSource WaterAudio;

	[Header("WHEEL TRANSFORM")]
	public Transform[] Koleso; 


	[Header("WATER")]
	public ParticleSystem[] PS_DIRT;
	public ParticleSystem[] PS_WATER;
	public float pos_y_wat;//- for low level water ex Runway (-0.05f)


	[Header("WATER DIRT")]
	public ParticleSystem[] PS_WATER_DIRT;
	public ParticleSystem[] PS_WATER_DIRT_SPLASH;
	public float pos_y_splash;//- for low level water ex Runway (-0.05f)


	public bool IsModeWaterDirt;

	/// <summary>
	/// Static, so shared by every instance and every trigger zone; WaterON drives index 0 and
	/// WaterON2 to WaterON6 drive indices 1 to 5.
	/// </summary>
	public static bool WaterON;
	public static bool WaterON2;
	public static bool WaterON3;
	public static bool WaterON4;
	public static bool WaterON5;
	public static bool WaterON6;
	/// <summary>
	/// Height of the last water surface a wheel touched; there is one value for all wheels, so the
	/// latest trigger wins.
	/// </summary>
	public static float PoswatY;

	public static bool WaterDirtON;
	public static bool WaterDirtON2;
	public static bool WaterDirtON3;
	public static bool WaterDirtON4;
	public static bool WaterDirtON5;
	public static bool WaterDirtON6;
	public static float PoswatDirt2Y;

	/// <summary>
	/// Speed sampled every 15th frame so that trigger zones can read it.
	/// </summary>
	public static float Player_speedw4;

	public RCC_CarControllerV3 PlayerCars;



	/// <summary>
	/// Statics keep their values across scene loads, so all twelve flags are cleared here.
	/// </summary>
	void  Awake()
	{
		WaterON = false;
		WaterON2 = false;
		WaterON3 = false;
		WaterON4 = false;
		WaterON5 = false;
		WaterON6 = false;

		WaterDirtON = false;
		WaterDirtON2 = false;
		WaterDirtON3 = false;
		WaterDirtON4 = false;
		WaterDirtON5 = false;
		WaterDirtON6 = false;


		// PlayerCars must be on the same GameObject, because LateUpdate reads its speed without a
		// null check.
		PlayerCars = GetComponent<RCC_CarControllerV3>();

	}


    void LateUpdate () 
	{

// Emitters are placed at water height rather than wheel height, so splashes appear on the surface.
if(Time.frameCount % 15 == 0){ 
 Player_speedw4 = PlayerCars.speed; 

		PS_WATER[0].transform.position = new Vector3(Koleso[0].transform.position.x, PoswatY + pos_y_wat, Koleso[0].transform.position.z);
		PS_WATER[1].transform.position = new Vector3(Koleso[1].transform.position.x, PoswatY + pos_y_wat, Koleso[1].transform.position.z);
		PS_WATER[2].transform.position = new Vector3(Koleso[2].transform.position.x, PoswatY + pos_y_wat, Koleso[2].transform.position.z);
		PS_WATER[3].transform.position = new Vector3(Koleso[3].transform.position.x, PoswatY + pos_y_wat, Koleso[3].transform.position.z);
		PS_WATER[4].transform.position = new Vector3(Koleso[4].transform.position.x, PoswatY + pos_y_wat, Koleso[4].transform.position.z);
		PS_WATER[5].transform.position = new Vector3(Koleso[5].transform.position.x, PoswatY + pos_y_wat, Koleso[5].transform.position.z);

		PS_WATER_DIRT[0].transform.position = new Vector3(Koleso[0].transform.position.x, PoswatY + pos_y_splash, Koleso[0].transform.position.z);
		PS_WATER_DIRT[1].transform.position = new Vector3(Koleso[1].transform.position.x, PoswatY + pos_y_splash, Koleso[1].transform.position.z);
		PS_WATER_DIRT[2].transform.position = new Vector3(Koleso[2].transform.position.x, PoswatY + pos_y_splash, Koleso[2].transform.position.z);
		PS_WATER_DIRT[3].transform.position = new Vector3(Koleso[3].transform.position.x, PoswatY + pos_y_splash, Koleso[3].transform.position.z);
		PS_WATER_DIRT[4].transform.position = new Vector3(Koleso[4].transform.position.x, PoswatY + pos_y_splash, Koleso[4].transform.position.z);
		PS_WATER_DIRT[5].transform.position = new Vector3(Koleso[5].transform.position.x, PoswatY + pos_y_splash, Koleso[5].transform.position.z);
	} 

// Play and Stop are called every 10th frame even when a flag has not changed.
if(Time.frameCount % 10 == 0){ 

		if(WaterON){ PS_WATER[0].Play(); } else {PS_WATER[0].Stop();}
		if(WaterON2){ PS_WATER[1].Play(); } else {PS_WATER[1].Stop();}
		if(WaterON3){ PS_WATER[2].Play(); } else {PS_WATER[2].Stop();}
		if(WaterON4){ PS_WATER[3].Play(); } else {PS_WATER[3].Stop();}
		if(WaterON5){ PS_WATER[4].Play(); } else {PS_WATER[4].Stop();}
		if(WaterON6){ PS_WATER[5].Play(); } else {PS_WATER[5].Stop();}

		if(WaterDirtON){ PS_WATER_DIRT[0].Play(); } else {PS_WATER_DIRT[0].Stop();}
		if(WaterDirtON2){ PS_WATER_DIRT[1].Play(); } else {PS_WATER_DIRT[1].Stop();}
		if(WaterDirtON3){ PS_WATER_DIRT[2].Play(); } else {PS_WATER_DIRT[2].Stop();}
		if(WaterDirtON4){ PS_WATER_DIRT[3].Play(); } else {PS_WATER_DIRT[3].Stop();}
		if(WaterDirtON5){ PS_WATER_DIRT[4].Play(); } else {PS_WATER_DIRT[4].Stop();}
		if(WaterDirtON6){ PS_WATER_DIRT[5].Play(); } else {PS_WATER_DIRT[5].Stop();}

if (WaterAudio)
				{

	// Nested inside the 10-frame block, so it runs every 20th frame; at 0.2 per step, a full fade
	// from 0 to 1 takes five steps, or 100 frames.
	if(Time.frameCount % 20 == 0){ 

	// Only the first and third wheels' flags count toward the sound, and the vehicle must also be
	// moving at speed 1 or more, otherwise the sound fades.
	if(WaterON==true || WaterON3==true || WaterDirtON==true || WaterDirtON3==true){
    if(PlayerCars.speed>=1f){
	WaterAudio.volume+=0.2f;

		if(WaterAudio.volume>=1f){
			WaterAudio.volume=1f;
		}



}else if(PlayerCars.speed<1f){
	WaterAudio.volume-=0.2f;

		if(WaterAudio.volume<=0f){
			WaterAudio.volume=0f;
		}

}


}else if(WaterON==false || WaterON3==false || WaterDirtON==false || WaterDirtON3==false)



	{


	// With none of the counted wheels in water, the sound fades out and is clamped at 0.
	WaterAudio.volume-=0.2f;

		if(WaterAudio.volume<=0f){
			WaterAudio.volume=0f;
		}



}



				} 
			}


		}

  } 


}
