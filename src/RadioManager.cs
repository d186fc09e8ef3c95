/*
 * Runs a three-station radio through an AudioSource and drives its UI: the play button sprite, the
 * station name, the volume slider and the show/hide panel. Station, play state and volume persist
 * in PlayerPrefs and are restored in Start. On game over, LateUpdate stops the audio. Otherwise,
 * every 100th frame while the game runs and Play_radio is 0, it lets the current station start a
 * random clip if nothing is playing. The button handlers only change state and pause the audio,
 * and the next poll starts the new clip.
 */
using UnityEngine;
using UnityEngine.UI;

public class RadioManager : MonoBehaviour {

public AudioClip[] songsPopsa;
public AudioClip[] songsRock;
public AudioClip[] songsHiHop;
public AudioClip[] songsAlternativa;
public AudioClip[] songsAmbient;
int curentsongsP;
int curentsongsR;
int curentsongsH;
int curentsongsA;
int curentsongsAm;

public int Play_radio;           //0 - Play 1 - Pause
public int Next_radio_tracks;    // 0 - не нажимали на шарманку   1 - нажали
public int pause_music;          

public GameObject On_radio_but;
public GameObject Off_radio_but;

public AudioSource audio;
public Text NameMusic;

public Slider SliderVolumes;
float Volume_Radio = 1;

public MusicVisulisation MV;
public GameObject MV2;
public GameObject ButtonOpenRadio;
public GameObject RadioShow;
public int RadioStancia;    //0 - Поп 1 - Рок 2 - ХипХоп
/// <summary>
/// Panel state is 1 for shown and 0 for hidden. It starts at 0 and is not saved, so the panel opens
/// hidden.
/// </summary>
int RadioOnOFF;

public Image ButtonPlay;		//0 - Play 1 - Pause
public Sprite[] ButtonPlayStop;

public Text TextNameRadioStance;

void Awake () {

		    }

void Start () {
// The field's current value is the fallback when no station has been saved.
RadioStancia = PlayerPrefs.GetInt ("RadioStanciaALL", RadioStancia);

if (RadioOnOFF == 1){
ButtonOpenRadio.SetActive(false);
RadioShow.SetActive(true);
 }
if (RadioOnOFF == 0){
ButtonOpenRadio.SetActive(true);
RadioShow.SetActive(false);
}

Volume_Radio = PlayerPrefs.GetFloat ("Volumerradio", Volume_Radio);
SliderVolumes.value = Volume_Radio;
audio.volume = Volume_Radio;

Next_radio_tracks = 0;

audio = GetComponent<AudioSource>();

// For the restored state, 0 shows sprite 1 and lets LateUpdate start music, 1 pauses, and anything
// above 1 resets to 0.
Play_radio = PlayerPrefs.GetInt ("PLAY_RADIO", Play_radio);

if (Play_radio == 0){									//0 - Play 1 - Pause
ButtonPlay.sprite = ButtonPlayStop[1];
		}
if (Play_radio == 1){									//0 - Play 1 - Pause
audio.Pause();
ButtonPlay.sprite = ButtonPlayStop[0];
		}
if (Play_radio >= 2){
Play_radio = 0;
ButtonPlay.sprite = ButtonPlayStop[1];
	}

pause_music = 1;
}
	
void LateUpdate () {
// Game over takes precedence and stops the audio on every frame.
if (PauseRCS.GameOver == 1) {
audio.Stop();
            }
else if (Time.frameCount % 100 == 0) {
if (PauseRCS.PauseGame == 0 && Play_radio == 0) {

	if (RadioStancia == 0) {
				RadioSt_Popsa ();
			}
	if (RadioStancia ==	1) {
				RadioSt_Rock();
			}
	if (RadioStancia ==	2) {
				RadioSt_HipHop();
			}
	}
}
}

void RadioSt_Popsa (){

TextNameRadioStance.text = "Electro Hous (TelbeLor)";
// A clip is picked only when nothing is playing. The pick is random over the whole array, which
// must be non-empty, because Random.Range(0, 0) returns 0.
if (!audio.isPlaying) {																				//если музыка не играет
            curentsongsP++;  																		// с увеличением на 1
            if (curentsongsP >= songsPopsa.Length) curentsongsP = 0;
		audio.clip = songsPopsa[UnityEngine.Random.Range (0,songsPopsa.Length)];
audio.Play();
			}
		}

void RadioSt_Rock (){

TextNameRadioStance.text = "Rock (TelbeLor)";
if (!audio.isPlaying) {																				//если музыка не играет
            curentsongsR++;  																		// с увеличением на 1
            if (curentsongsR >= songsRock.Length) curentsongsR = 0;
		audio.clip = songsRock[UnityEngine.Random.Range (0,songsRock.Length)];
audio.Play();
			}
		}

void RadioSt_HipHop (){

TextNameRadioStance.text = "Breaks (TelbeLor)";
if (!audio.isPlaying) {																				//если музыка не играет
            curentsongsH++;  																		// с увеличением на 1
            if (curentsongsH >= songsHiHop.Length) curentsongsH = 0;
		audio.clip = songsHiHop[UnityEngine.Random.Range (0,songsHiHop.Length)];
audio.Play();
			}
		}

void RadioSt_Alternatava (){

TextNameRadioStance.text = "Alternativa";
if (!audio.isPlaying) {																				//если музыка не играет
            curentsongsA++;  																		// с увеличением на 1
            if (curentsongsA >= songsAlternativa.Length) curentsongsA = 0;
		audio.clip = songsAlternativa[UnityEngine.Random.Range (0,songsAlternativa.Length)];
audio.Play();
			}
		}
void RadioSt_Ambient (){

// Unlike the other stations, this one sets the name text only when a new clip starts.
if (!audio.isPlaying) {																				//если музыка не играет
			TextNameRadioStance.text = "Ambient";
            curentsongsAm++;  																		// с увеличением на 1
            if (curentsongsAm >= songsAmbient.Length) curentsongsAm = 0;
		audio.clip = songsAmbient[UnityEngine.Random.Range (0,songsAmbient.Length)];
audio.Play();
			}
		}

public void OPEN_RADIO (){

// Computing 1 - RadioOnOFF flips the value between 0 and 1.
RadioOnOFF = -RadioOnOFF + 1;
if (RadioOnOFF == 1){
ButtonOpenRadio.SetActive(false);
RadioShow.SetActive(true);
                    }
if (RadioOnOFF == 0){
ButtonOpenRadio.SetActive(true);
RadioShow.SetActive(false);
	}
}

public void VOLUME_RADIO_ENT(){
audio.volume = SliderVolumes.value;
Volume_Radio = SliderVolumes.value;
PlayerPrefs.SetFloat("Volumerradio",Volume_Radio);
PlayerPrefs.Save();
}  
public void PLAY_ONOFF_RADIO () {
// Cycles between 0 and 1. Going to 1 pauses the audio. Going back to 0 only swaps the sprite, so
// the next poll finds nothing playing and starts a new random clip instead of resuming.
Play_radio ++;

if (Play_radio == 1){									//0 - Play 1 - Pause
audio.Pause();
ButtonPlay.sprite = ButtonPlayStop[0];
		}
if (Play_radio >= 2){
Play_radio = 0;
ButtonPlay.sprite = ButtonPlayStop[1];
	}

PlayerPrefs.SetInt("PLAY_RADIO",Play_radio);
PlayerPrefs.Save();
}

public void NEXT_TRACK_RADIO () {
RadioStancia++;
// Pausing makes isPlaying false, so the next poll starts a clip from the new station. Stations
// wrap from 2 back to 0.
audio.Pause();

if (RadioStancia >= 3) RadioStancia = 0;

PlayerPrefs.SetInt("RadioStanciaALL",RadioStancia);
PlayerPrefs.Save();

}	
 
public void PREV_TRACK_RADIO () {
RadioStancia--;
audio.Pause();

// Wraps from 0 back to 2, the last station that LateUpdate handles.
if (RadioStancia == -1) RadioStancia = 2;
	
PlayerPrefs.SetInt("RadioStanciaALL",RadioStancia);
PlayerPrefs.Save();
}
}
