/*
 * Runs a level of the truck scene. On Start it finds the player's car and mirror camera, applies
 * saved quality, light, shadow, grass, sound and language settings from PlayerPrefs, and sets up a
 * black screen to fade out. LateUpdate fades that screen, watches the static GameOver and
 * FinishLevel flags set elsewhere, and opens the matching panel through a delayed coroutine;
 * Escape toggles pause. Public methods serve UI buttons: drive type, cockpit camera, light icon,
 * resume, restart, and save-and-return paths that store money and unlock keys before loading scene
 * 0.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
using System.Collections;


public class PauseRCS : MonoBehaviour 
{
		
			//ВАЖНОЕ В СИСТЕМЕ
			public int PrivodCar;
			public Image ImgPrivodCar;
			public Sprite[] SpPrivodCar;
			public RCC_CarControllerV3 PlayerCarZil;
			public GameObject ZerkaloKabina;
			/// <summary>
			/// Holds 0 or 1 and is mirrored into POV_CAMERA_MODE by ChangeCameraModePOV.
			/// </summary>
			public static int POV_CAMERA_N;
			public GameObject ZerkaloCamera;
			//============
			public GameObject Audio_Sounds_Camera;
			public GameObject Audio_Sounds_Level;
			public GameObject Hud_Control;
			/// <summary>
			/// 0 means running and 1 means paused; PauseMode flips it.
			/// </summary>
			public static int PauseGame;
			public CanvasGroup PausePanel;
			public CanvasGroup GameButtonsPanel;
			public AudioListener Listern;
			/// <summary>
			/// Other code sets this to 1, and LateUpdate then opens the game over panel.
			/// </summary>
			public static int GameOver;
			public CanvasGroup GameOverPanel;
			public static int FinishLevel;
			public CanvasGroup FinishPanel;
			public CanvasGroup LoadingScreen;
			public CanvasGroup BlackScreen;
			/// <summary>
			/// Starts at 1 and drops by 0.5 per second, so the black screen is gone after about two
			/// seconds.
			/// </summary>
			private float AlphaBS;
			/// <summary>
			/// 0 means no end panel has started, 1 means game over, 2 means finish; LateUpdate uses
			/// it to start each panel coroutine once.
			/// </summary>
			private int StartPanelMode;
			public AudioSource RadioMR;
			public Light LightSun;
			public Light LightSunReflect;
			//===============
			//GRASS
			public GameObject GrassObjects;
			//MELKIE
			public GameObject MelkieKObjects;
			//===============
			public int LEVEL_C;
			public int LightMode;
			public Image LightImage;
			public Sprite[] SpLightImage;
			public static int GAME_ID;
			private int ShadowsScene;
			//DOP SETTINGS
			public static bool POV_CAMERA_MODE;
			public Text[] GameText;
		
			public bool ParkingMode; //Включение режима парковки в этом скрипте. Важно для надписей на кнопках и тексте окончания уровня
			public static int Money_level;
			public int Money_level_min;
			public int Money_level_max;
			public static int OpenSesons;
			/// <summary>
			/// Count of restarts after game over, saved under "ReShow" and checked by Start for the
			/// ad.
			/// </summary>
			public int Rshowint;
			public GameObject ButtonFinishGameDostavka;
			public GameObject ButtonFinishGameParking;


	private void Start()
			 {
				// The car is found by object name, so the scene needs an active object named
				// "ZIL131" with this controller.
				PlayerCarZil = GameObject.Find("ZIL131").GetComponent<RCC_CarControllerV3>();
				 //SelectPrivodCar
				 PrivodCar = 0;
				 /////SETTINGS PRIVOD CAR /////////////////////////
				 if (PrivodCar == 0)
				 {
					 // PrivodCar is set to 0 just above, so Start always applies FWD and the first
					 // sprite; ChangePrivodCar moves on from there.
					 PlayerCarZil._wheelTypeChoise = RCC_CarControllerV3.WheelType.FWD;
					 ImgPrivodCar.sprite = SpPrivodCar[0];
				 }
				 else if(PrivodCar == 1)
				 {
					 PlayerCarZil._wheelTypeChoise = RCC_CarControllerV3.WheelType.RWD;
					 ImgPrivodCar.sprite = SpPrivodCar[1];
				 }
				 else if (PrivodCar == 2)
				 {
					 PlayerCarZil._wheelTypeChoise = RCC_CarControllerV3.WheelType.AWD;
					 ImgPrivodCar.sprite = SpPrivodCar[2];
				 }
		
				////////////////////////////////////////////////
				POV_CAMERA_MODE = false;
				POV_CAMERA_N = 0;
				ZerkaloKabina.SetActive(false);
				// The mirror camera is looked up before it is deactivated, because GameObject.Find
				// returns only active objects.
				ZerkaloCamera = GameObject.Find("Camera_zerkalo");
				ZerkaloCamera.SetActive(false);

				if (LEVEL_MANAGER_TDCR2.ParkingModes)
				{
					ButtonFinishGameDostavka.SetActive(false);
					ButtonFinishGameParking.SetActive(true);
				}
				else
				{
					ButtonFinishGameDostavka.SetActive(true);
					ButtonFinishGameParking.SetActive(false);
				}

				// Restart_Ads raises this count on each restart after game over. At exactly 3 an
				// Appodeal ad is shown, and any value of 3 or more is reset to 0.
				Rshowint = PlayerPrefs.GetInt("ReShow", Rshowint);
				if (Rshowint >= 3)
				{
					if (Rshowint == 3)
					{
						AppodealAds.Unity.Api.Appodeal.show(3);
					}
					PlayerPrefs.SetInt("ReShow", 0);
					PlayerPrefs.Save();
				}
				
				Menu_RCS.Money_all = PlayerPrefs.GetInt("Moneyall", Menu_RCS.Money_all);
				
				// The int overload of Random.Range excludes the maximum, so min 100 and max 200
				// give 100 to 199.
				Money_level = UnityEngine.Random.Range(Money_level_min, Money_level_max);
				/////////////////////////////
				
				Menu_RCS.QUALITY = PlayerPrefs.GetFloat("QUALITYSET", Menu_RCS.QUALITY);
				// The saved quality is stored as a float and cast to a quality level index.
				QualitySettings.SetQualityLevel((int)Menu_RCS.QUALITY);
				
				Menu_RCS.Light_Reflect = PlayerPrefs.GetInt("LightReflect", Menu_RCS.Light_Reflect);
				if (!LightSunReflect)
				{
					LightSunReflect = GameObject.Find("LightReflect").GetComponent<Light>();
				}
				if (LightSunReflect)
				{		
					if (Menu_RCS.Light_Reflect == 1)
					{
						LightSunReflect.gameObject.SetActive(true);
						LightSunReflect.enabled = true;
					}
					else if (Menu_RCS.Light_Reflect == 0)
					{
						Destroy(LightSunReflect);
					}
					
				}
				
				Menu_RCS.QUALITY_TextureSize = PlayerPrefs.GetFloat("QUALITY_TextureSize", Menu_RCS.QUALITY_TextureSize);
				// Higher texture settings give lower masterTextureLimit, and each step of the
				// limit halves texture resolution: 3 gives full size and 0 gives an eighth. Other
				// values leave the limit unchanged.
				if (Menu_RCS.QUALITY_TextureSize == 3)
				{		
					QualitySettings.masterTextureLimit = 0;
				}
				else if (Menu_RCS.QUALITY_TextureSize == 2)
				{		
					QualitySettings.masterTextureLimit = 1;
				}
				else if (Menu_RCS.QUALITY_TextureSize == 1)
				{		
					QualitySettings.masterTextureLimit = 2;
				}
				else if (Menu_RCS.QUALITY_TextureSize == 0)
				{		
					QualitySettings.masterTextureLimit = 3;					
				}
				
				Menu_RCS.Perevod_numers = PlayerPrefs.GetInt("Perevods", Menu_RCS.Perevod_numers);
				// 0 selects English and 1 Russian texts, and GameText needs eleven entries. The
				// ParkingMode field on this object overrides the game over message chosen from
				// LEVEL_MANAGER_TDCR2.ParkingModes.
				if (Menu_RCS.Perevod_numers == 0)
				{
					GameText[0].text = "PAUSE";
					GameText[1].text = "RESUME";
					GameText[2].text = "RESTART";
					GameText[3].text = "MENU";
					GameText[4].text = "LEVEL COMPLETE";
					GameText[5].text = "OK";
					if (!LEVEL_MANAGER_TDCR2.ParkingModes)
					{
						GameText[6].text = "GAME OVER";
					}
					else if (LEVEL_MANAGER_TDCR2.ParkingModes)
					{
						GameText[6].text = "YOU HAVE PERSONAL PROTECTION!";
					}
					GameText[7].text = "RESTART";
					if (ParkingMode == true)
					{
						GameText[6].text = "You have touched an obstacle";
						GameText[7].text = "RESTART";
					}
					GameText[8].text = "MENU";
					GameText[9].text = "CLOSE";
					GameText[10].text = "LOADING";
				}
				else if (Menu_RCS.Perevod_numers == 1)
				{
					GameText[0].text = "ПАУЗА";
					GameText[1].text = "ВЕРНУТСЯ В ИГРУ";
					GameText[2].text = "НАЧАТЬ ЗАНОВО";
					GameText[3].text = "МЕНЮ";
					GameText[4].text = "УРОВЕНЬ ПРОЙДЕН";
					GameText[5].text = "OK";
					if (!LEVEL_MANAGER_TDCR2.ParkingModes)
					{
						GameText[6].text = "ГРУЗ ПОТЕРЯН";
					}
					else if (LEVEL_MANAGER_TDCR2.ParkingModes)
					{
						GameText[6].text = "ВЫ ЗАДЕЛИ ОГРАЖДЕНИЕ!";
					}
					GameText[7].text = "НАЧАТЬ ЗАНОВО";
					if (ParkingMode == true)
					{
						GameText[6].text = "Вы задели припятсвие";
						GameText[7].text = "НАЧАТЬ ЗАНОВО";
					}
					
					GameText[8].text = "МЕНЮ";
					GameText[9].text = "ЗАКРЫТЬ";
					GameText[10].text = "ЗАГРУЗКА";
				}
				
				//LIGHT SETTINGS
				LightSun = GameObject.Find("LightSun").GetComponent<Light>();
				// Shadows are saved as a float; 0 turns them off, 1 gives hard shadows, and other
				// values keep the light's own setting.
				ShadowsScene = (int)PlayerPrefs.GetFloat("QUALITY_SHADOWSs", Menu_RCS.QUALITY_SHADOWS);
				if (ShadowsScene == 0)
				{
					LightSun.shadows = LightShadows.None;
				}
				if (ShadowsScene == 1)
				{
					LightSun.shadows = LightShadows.Hard;
				}
				
				
				Menu_RCS.GrassGet = PlayerPrefs.GetFloat("GrassMap", Menu_RCS.GrassGet);
				// A setting of 0 destroys the grass root object for the rest of the scene.
				if (Menu_RCS.GrassGet == 0)
				{
					Destroy(GrassObjects);
				}
				
				Menu_RCS.MelkieObjGet = PlayerPrefs.GetFloat("MelkieObjMap", Menu_RCS.MelkieObjGet);
				if (Menu_RCS.MelkieObjGet == 0)
				{
					Destroy(MelkieKObjects);
				}
				
				Menu_RCS.PostEffectGamma = PlayerPrefs.GetFloat("PostEffectGammaa", Menu_RCS.PostEffectGamma);
                if (Menu_RCS.PostEffectGamma == 0)
				{
				}
				if (Menu_RCS.PostEffectGamma == 1)
				{
				}
				/////////////////////////////////////////
				
				LightMode = 0;
				if (LightMode == 0)
				{
					LightImage.sprite = SpLightImage[0];
				}		
				else if (LightMode == 1)
				{
					LightImage.sprite = SpLightImage[1];
				}
				else if (LightMode == 2)
				{
					LightImage.sprite = SpLightImage[2];
				}
				
				Menu_RCS.AudioSound_Volume = PlayerPrefs.GetFloat("AudioSoundVolume", Menu_RCS.AudioSound_Volume);
				
				// At zero volume or below, the sound objects are destroyed, not muted.
				if (Menu_RCS.AudioSound_Volume <= 0.0f)
				{
					if (Audio_Sounds_Level)
					{
						Destroy(Audio_Sounds_Level);
					}
					if (Audio_Sounds_Camera)
					{
						Destroy(Audio_Sounds_Camera);
					}
				}
				
				// AudioListener.pause and Time.timeScale are global and outlive scene loads, so a
				// pause or frozen end panel from the previous scene is cleared here.
				AudioListener.pause = false;
				BlackScreen.gameObject.SetActive(true);
				AlphaBS = 1.0f;
				BlackScreen.alpha = AlphaBS;
				
				// These statics also outlive scene loads, so each new level starts with no pause,
				// game over or finish state.
				StartPanelMode = 0;
				PauseGame = 0;
				GameOver = 0;
				FinishLevel = 0;
				Time.timeScale = 1f;
				
				LoadingScreen.gameObject.SetActive(false);
				PausePanel.gameObject.SetActive(false);
				GameOverPanel.gameObject.SetActive(false);
				FinishPanel.gameObject.SetActive(false);
				if (RadioMR)
				{
				}
			 }

	 private void LateUpdate()
			 {
				if (BlackScreen)
				{
					BlackScreen.alpha = this.AlphaBS;
					// At 60 frames per second alpha drops by about 0.008 per frame. After the
					// object is destroyed, the null check above skips this block.
					AlphaBS -= 0.5f * Time.deltaTime;
					if (AlphaBS <= 0.0f)
					{
						Destroy(BlackScreen.gameObject);
					}
				}
				// End states are handled only while not paused. GameOver is checked first, so if
				// both flags are 1 the game over path wins and FinishLevel is cleared.
				if (PauseGame == 0)
				{
					if (GameOver == 1)
					{
						FinishLevel = 0;
						PauseGame = 0;
						if (RadioMR)
						{
							RadioMR.Stop();
						}
						// The flag stays 1 every frame, so StartPanelMode keeps the coroutine from
						// starting again. The return also skips the Escape check, so pause cannot
						// open once the level has ended.
						if (StartPanelMode != 1) StartCoroutine(StartGameOver());
						StartPanelMode = 1;
						return;
					}
					if (FinishLevel == 1)
					{
						GameOver = 0;
						PauseGame = 0;
						if (RadioMR)
						{
							RadioMR.Stop();
						}
						if (StartPanelMode != 2) StartCoroutine(StartFinish());
						StartPanelMode = 2;
						return;
					}
				}
				if (Input.GetKeyDown(KeyCode.Escape))
				{
					PauseMode();
				}
			 }

			 public void ChangePrivodCar()
			 {
				 PrivodCar++;

				 // Cycles 0, 1, 2 as FWD, RWD and AWD on the car, with a matching sprite from
				 // SpPrivodCar, which needs three entries.
				 if (PrivodCar >= 3)
				 {
					 PrivodCar = 0;
				 }

				 if (PrivodCar == 0)
				 {
					 PlayerCarZil._wheelTypeChoise = RCC_CarControllerV3.WheelType.FWD;
					 ImgPrivodCar.sprite = SpPrivodCar[0];
				 }
				 else if (PrivodCar == 1)
				 {
					 PlayerCarZil._wheelTypeChoise = RCC_CarControllerV3.WheelType.RWD;
					 ImgPrivodCar.sprite = SpPrivodCar[1];
				 }
				 else if (PrivodCar == 2)
				 {
					 PlayerCarZil._wheelTypeChoise = RCC_CarControllerV3.WheelType.AWD;
					 ImgPrivodCar.sprite = SpPrivodCar[2];
				 }
			 }
			
			public void ChangeCameraModePOV()
			 {
				// Alternates between 0 and 1 and turns the mirror camera and cabin mirror on or
				// off together.
				POV_CAMERA_N = POV_CAMERA_N + 1;
				if (POV_CAMERA_N >= 2)
				{
					POV_CAMERA_N = 0;
				}
				if (POV_CAMERA_N == 0)
				{
					POV_CAMERA_MODE = false;
				}
				if (POV_CAMERA_N == 1)
				{
					POV_CAMERA_MODE = true;
				}
				if (POV_CAMERA_MODE)
				{
					ZerkaloCamera.SetActive(true);
					ZerkaloKabina.SetActive(true);
				}
				else if (!POV_CAMERA_MODE)
				{
					ZerkaloKabina.SetActive(false);
					ZerkaloCamera.SetActive(false);
				}
			 }
			 private void Restart_Ads()
			 {
				// Saved immediately so the count survives the scene reload that follows in
				// RestartLevel.
				Rshowint = Rshowint + 1;
				PlayerPrefs.SetInt("ReShow", Rshowint);
				PlayerPrefs.Save();
			 }
			 
			 public void LightSprite()
			 {
				LightMode++;
				// Cycles 0, 1, 2 and only changes the icon; SpLightImage needs three sprites.
				if (LightMode == 3)
				{
					LightMode = 0;
				}
				if (LightMode == 0)
				{	
					LightImage.sprite = SpLightImage[0];
				}
				else if (LightMode == 1)
				{
					LightImage.sprite = SpLightImage[1];
				}
				else if (LightMode == 2)
				{
					LightImage.sprite = SpLightImage[2];
				}
			 }
			 
			public void SGAME_OVER()
			 {
				if (GameOver == 1)
				{
				}
			 }
			
			private IEnumerator StartGameOver()
			 {
				// WaitForSeconds runs on scaled time, so the two-second delay relies on timeScale
				// still being 1 here.
				yield return new WaitForSeconds(2.0f);
				ChangeUiPanel(GameButtonsPanel, GameOverPanel);
			 }
			
			public void ResumeGame()
			 {
				PauseGame = 0;
				Time.timeScale = 1f;
				PausePanel.gameObject.SetActive(false);
				GameButtonsPanel.gameObject.SetActive(true);
		
				AudioListener.pause = false;	
			 }
			
			private IEnumerator StartFinish()
			 {
				yield return new WaitForSeconds(1.0f);
				ChangeUiPanel(GameButtonsPanel, FinishPanel);
			 }
			
			private void ChangeUiPanel(CanvasGroup oldPanel, CanvasGroup newPanel)
			 {
				StartCoroutine(ChangingPanelsGame(oldPanel, newPanel));
			 }
			
			/// <summary>
			/// Swaps panels with animations: the old panel stops taking clicks first, then each
			/// wait lasts the length of its clip. Both panels need an Animation with "Hide_Panel"
			/// and "Show_Panel" clips. Freezing time only at the end lets those scaled-time waits
			/// finish, and leaves the game stopped under the end panel.
			/// </summary>
			private IEnumerator ChangingPanelsGame(CanvasGroup oldPanel, CanvasGroup newPanel)
			 {
				oldPanel.blocksRaycasts = false;
				oldPanel.GetComponent<Animation>().Play("Hide_Panel");
				yield return new WaitForSeconds(oldPanel.GetComponent<Animation>()["Hide_Panel"].length);
				oldPanel.gameObject.SetActive(false);
				newPanel.gameObject.SetActive(true);
				newPanel.blocksRaycasts = true;
				newPanel.GetComponent<Animation>().Play("Show_Panel");
				yield return new WaitForSeconds(newPanel.GetComponent<Animation>()["Show_Panel"].length);
				Time.timeScale = 0.0f;
			 }

			public void LoadMenu()
			 {
				System.GC.Collect();
				// STARTSCREENSS is saved as 0 before scene 0 is loaded.
				PlayerPrefs.SetInt("STARTSCREENSS", 0);
				PlayerPrefs.Save();		
				LoadingScreen.gameObject.SetActive(true);
				Application.LoadLevel(0);
			 }
		
			public void SaveLEVEL (int GAME_ID)
			{
				// Seasons 10, 20 and 30 write 0 to the next season's key before the menu loads.
				// The reward comes from LEVEL_MANAGER_TDCR2, not from the random value set in
				// Start.
				OpenSesons = LEVEL_MANAGER_TDCR2.CurrenSeason;
				Money_level = LEVEL_MANAGER_TDCR2.Money_Level_current;
				System.GC.Collect();
		        PlayerPrefs.SetInt("ShowAp", 1);
		        Menu_RCS.Money_panels_on = 1;
				PlayerPrefs.SetInt("STARTSCREENSS", 0);
				if (OpenSesons == 10)
				{
					PlayerPrefs.SetInt("DostavkaSeson2", 0);
				}
				else if (OpenSesons == 20)
				{
					PlayerPrefs.SetInt("DostavkaSeson3", 0);
				}
				else if (OpenSesons == 30)
				{
					PlayerPrefs.SetInt("DostavkaSeson4", 0);
				}
				// GAME_ID 1 to 4 chooses the menu panel with the same number, 5 also chooses 4,
				// and any other value leaves it unchanged.
				if (GAME_ID == 1)
				{
					Menu_RCS.PANEL_SHOW_DOSTAVKA_SESON1 = 1;
				}
				else if (GAME_ID == 2)
				{
					Menu_RCS.PANEL_SHOW_DOSTAVKA_SESON1 = 2;
				}
				else if (GAME_ID == 3)
				{
					Menu_RCS.PANEL_SHOW_DOSTAVKA_SESON1 = 3;
				}
				else if (GAME_ID == 4)
				{
					Menu_RCS.PANEL_SHOW_DOSTAVKA_SESON1 = 4;
				}
				if (GAME_ID == 5)
				{
					Menu_RCS.PANEL_SHOW_DOSTAVKA_SESON1 = 4;
				}
				Menu_RCS.PANEL_SHOW_PARKING_SESON1 = 0;
				Money_level = LEVEL_MANAGER_TDCR2.Money_Level_current;
				// Adds to the saved total, using Money_all only as a fallback: 500 saved plus a
				// 150 reward stores 650.
				PlayerPrefs.SetInt("Moneyall", PlayerPrefs.GetInt("Moneyall", Menu_RCS.Money_all) + Money_level);
				PlayerPrefs.Save();			
				LoadingScreen.gameObject.SetActive(true);
				Application.LoadLevel(0);
			}

			public void SaveLEVEL_PARKING ()
			{
				System.GC.Collect();
				// Unlocks the next parking level: finishing level 2 writes LEVEL_PARKING3 = 0,
				// which SELECT_LEVEL_PARKING reads as open. The money added here is the random
				// Money_level from Start.
				GAME_ID = LEVEL_PARKING_MANAGER.ID_LEVEL_PARKING + 1;
				PlayerPrefs.SetInt("Moneyall", PlayerPrefs.GetInt("Moneyall", Menu_RCS.Money_all) + Money_level);
				Menu_RCS.PANEL_SHOW_PARKING_SESON1 = 1;
				Menu_RCS.PANEL_SHOW_DOSTAVKA_SESON1 = 0;
		        PlayerPrefs.SetInt("ShowAp", 1);
		        Menu_RCS.Money_panels_on = 1;
				PlayerPrefs.SetInt("LEVEL_PARKING" + GAME_ID, 0);
				PlayerPrefs.Save();
				LoadingScreen.gameObject.SetActive(true);
				Application.LoadLevel(0);
			}
		
			 /// <summary>
			 /// Fades the finish panel into the loading screen, then loads scene 0 after one second
			 /// of scaled time.
			 /// </summary>
			 private IEnumerator LoadScenes()
			 {

				PlayerPrefs.SetInt("STARTSCREENSS", 0);
				PlayerPrefs.Save();
				ChangePanel2(FinishPanel, LoadingScreen);
				yield return new WaitForSeconds (1.0f);
				Application.LoadLevel(0);
			 }
		
			private void ChangePanel2(CanvasGroup oldPanel, CanvasGroup newPanel)
			 {
				StartCoroutine(ChangingPanelss(oldPanel, newPanel));
			 }
		
			/// <summary>
			/// Works like ChangingPanelsGame but with lowercase clip names and no change to
			/// timeScale.
			/// </summary>
			private IEnumerator ChangingPanelss(CanvasGroup oldPanel, CanvasGroup newPanel)
			 {
				oldPanel.blocksRaycasts = false;
				oldPanel.GetComponent<Animation>().Play("hide_panel");
				yield return new WaitForSeconds(oldPanel.GetComponent<Animation>()["hide_panel"].length);
				oldPanel.gameObject.SetActive(false);
				newPanel.gameObject.SetActive(true);
				newPanel.blocksRaycasts = true;
				newPanel.GetComponent<Animation>().Play("show_panel");
			  }
		
			public void PauseMode()
			 {
				// Subtracting from 1 flips 0 to 1 and 1 to 0.
				PauseGame = -PauseGame + 1;
				
				if (PauseGame == 0)
				{
					Time.timeScale = 1f;
					PausePanel.gameObject.SetActive(false);
					GameButtonsPanel.gameObject.SetActive(true);
				}
				if (PauseGame == 1)
				{
					// Pausing stops game time and all audio through the global listener pause.
					System.GC.Collect();
					Time.timeScale = 0.0f;
					PausePanel.gameObject.SetActive(true);
					GameButtonsPanel.gameObject.SetActive(false);
				}
			if (PauseGame == 0)
			{
				AudioListener.pause = false;
			}
			else if (PauseGame == 1)
			{
				AudioListener.pause = true;
			}
			 }

			public void RestartLevel()
			{
				System.GC.Collect();
				
				// Only restarts after a game over count toward the ad counter.
				if (GameOver == 1)
				{
					Restart_Ads();
				}
				// Reloads the current scene by its build index.
				LoadScene(Application.loadedLevel);
			}
			 
				public void ExitToMenu()
			 {
				System.GC.Collect();
				
				PlayerPrefs.SetInt("STARTSCREENSS", 0);
				PlayerPrefs.Save();
				LoadingScreen.gameObject.SetActive(true);
				LoadScene(0);
			 }

			 private void LoadScene(int scene)
			 {
				Application.LoadLevel(scene);
			 }
}
