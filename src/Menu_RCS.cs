/*
 * Runs the main menu of a Unity scene. In Awake it reads saved settings and level-unlock flags
 * from PlayerPrefs, applies them to QualitySettings, Screen and the menu AudioSource, sets each
 * level button's sprite, and fills every label in one of two languages. Button and slider handlers
 * each change one setting, apply it at once and save it under the same key Awake reads, so the
 * next menu load restores it. Panel navigation goes through ChangePanel, which plays a click and
 * runs a coroutine that animates the old CanvasGroup out before showing the new one. LateUpdate
 * refreshes labels every 20 frames and fades out the black cover raised in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;




/// <summary>
/// Many settings are public static, so they keep their values across scene loads and other classes
/// can read them. The PlayerPrefs reads in Awake pass the current value as the fallback, so a key
/// that was never saved leaves the field unchanged: 0 on first start, or whatever an earlier load
/// in the same session left there.
/// </summary>
public class Menu_RCS : MonoBehaviour {
    public Camera camera;
    public CanvasGroup PressStartScreenPanel;
    public CanvasGroup MainPanel;
    public CanvasGroup GameModePanel;
    public CanvasGroup loadingPanel;
    public CanvasGroup optionsPanel;
    public CanvasGroup StorePanel;
    public CanvasGroup StoreTanksPanel;
    public CanvasGroup StoreSposobnostiPanel;
    public CanvasGroup DostavkaLevels;
    public CanvasGroup DostavkaLevels2;
    /// <summary>
    /// Index i holds the panel for season i+1. SELECT_SESON_n hides DostavkaLevels2 and shows
    /// SesonPanels[n-1], and back_SELECT_SESON_n reverses that, so the array needs at least nine
    /// entries.
    /// </summary>
    public CanvasGroup[] SesonPanels;
    public CanvasGroup graphics_panel;
    public CanvasGroup sound_panel;
    public CanvasGroup control_panel;
    /// <summary>
    /// Set only through NAME_LEVELS from a UI event, which hands over a scene name.
    /// </summary>
    private string CURENT_LEVEL_LOAD;
    /// <summary>
    /// Holds 1 when music is on and 0 when it is off. Awake plays MusicMenu only when this is
    /// exactly 1.
    /// </summary>
    public static int AudioMusic_On;
    /// <summary>
    /// Holds 1 or 0. PlaySound_click_button plays the click only when this is exactly 1, so every
    /// panel change and toggle click depends on it.
    /// </summary>
    public static int AudioSound_On;
    /// <summary>
    /// A volume value taken from MusicScrollBar and applied straight to MusicMenu.volume.
    /// </summary>
    public static float AudioMusic_Volume;
    /// <summary>
    /// Passed as the volume argument of AudioSource.PlayClipAtPoint for the click sound.
    /// </summary>
    public static float AudioSound_Volume;


    //Graphics Options
    public static float QUALITY;
    public Slider QUALITYSlider;
    /// <summary>
    /// Cast to int and used as QualitySettings.vSyncCount.
    /// </summary>
    public static float V_SYNC;
    public Slider V_SYNCSlider;
    /// <summary>
    /// Stored and shown as a label. The shown code never hands it to QualitySettings.
    /// </summary>
    public static float QUALITY_SHADOWS;
    public Slider QUALITY_SHADOWSslider;

    //Sound Options
    public AudioSource MusicMenu;
    public AudioClip click_sound;
    public Toggle AudioMusic_Toogle;
    public Toggle AudioSound_Toogle;
    public Slider MusicScrollBar;
    public Slider SoundScrollBar;

    //Control Options
    public static int ControlType;
    /// <summary>
    /// Three images, one per control choice. The selected image gets alpha 1 and the other two get
    /// alpha 0.5.
    /// </summary>
    public Image[] ControlImage;
    public GameObject[] SETTING_PANELS_TYPE;
    //Control Resolution
    public float ScreenRender;
    public Slider ScreenRenderSlider;
    /// <summary>
    /// Static cache of the native screen size, captured only while it is still 0. Every
    /// render-scale percentage is worked out from this cached size and never from the current
    /// Screen.width.
    /// </summary>
    private static int ScreenWidth;
    private static int ScreenHeight;
    //Change Options Panel
    public int ColorModebutOptions;
    /// <summary>
    /// Tab highlight groups for the graphics, sound and control tabs, in that order. The active tab
    /// gets alpha 1 and the other two get 0.5.
    /// </summary>
    public CanvasGroup[] ButtonColors;

    //Change Language
    public static int Perevod_numers;
    public Image RUS_ENG_IMAGE;
    public Sprite[] RUS_ENG_sprite;
    public Text[] TitleGame;
    public Text[] TextEng;
    public Text[] TextOtions;
    public Text[] TextOtionsGraphics;
    /// <summary>
    /// Value labels on the graphics page. Slot 0 is quality, 1 texture size, 2 anisotropy, 3
    /// shadows, 4 v-sync, 5 render percent and 6 post effect. Slot 5 is written only by Awake and
    /// ChangeResolution, never by PEREVOD_TEXT.
    /// </summary>
    public Text[] TextOtionsGraphicsUP;
    public Text[] TextGameMode;
    public Text[] TextDostavkaMode;
    public Text[] TextParkingMode;
    public Text[] TextFreeMode;
    public Text[] DostavkaTextSeson;
    public Text[] BackText;




    /// <summary>
    /// Holds 0, 1 or 2, which map to AnisotropicFiltering Disable, Enable and ForceEnable.
    /// </summary>
    public float QualityTexture;
    public Slider QualityTextureSlider;
    //Black Screen
    public CanvasGroup BlackScreen;
    /// <summary>
    /// Opacity of the black cover. It starts at 1 in Start and drops by 1 per second in
    /// BlackScreenTime.
    /// </summary>
    float AlphaBS;

    /// <summary>
    /// Holds 0 to 3, mapped in reverse to QualitySettings.masterTextureLimit: 3 becomes 0 (full
    /// size) and 0 becomes 3.
    /// </summary>
    public static float QUALITY_TextureSize;
    public Slider TextureSizeSlider;
    
    public static float PostEffectGamma;
    public Slider PostEffectGammaSlider;

    public static float GrassGet;
    public Slider GrassSlider;
    public static float MelkieObjGet;
    public Slider MelkieObjGetSlider;

    //////////////////Reset Stage////////////////
    public static int GAME_ID;
    public static int Money_all;
    public static int Light_Reflect;
    public static int Money_panels_on;
    public static int PANEL_SHOW_DOSTAVKA_SESON1;
    public static int PANEL_SHOW_PARKING_SESON1;
    public static int HidePanel;
    public static int LOADING_SCREEN;
    //1
    int Se1Level2;
    int Se1Level3;
    int Se1Level4;
    int Se1Level5;
    int Se1Level6;
    int Se1Level7;
    int Se1Level8;
    int Se1Level9;
    int Se1Level10;
    int Se1Level11;
    int Se1Level12;
    //2
    int Se2Level2;
    int Se2Level3;
    int Se2Level4;
    int Se2Level5;
    int Se2Level6;
    int Se2Level7;
    int Se2Level8;
    int Se2Level9;
    int Se2Level10;
    int Se2Level11;
    int Se2Level12;
    //3
    int Se3Level2;
    int Se3Level3;
    int Se3Level4;
    int Se3Level5;
    int Se3Level6;
    int Se3Level7;
    int Se3Level8;
    int Se3Level9;
    int Se3Level10;
    int Se3Level11;
    int Se3Level12;
    //4
    int Se4Level2;
    int Se4Level3;
    int Se4Level4;
    int Se4Level5;
    int Se4Level6;
    int Se4Level7;
    int Se4Level8;
    int Se4Level9;
    int Se4Level10;
    int Se4Level11;
    //5
    int Se5Level2;
    int Se5Level3;
    int Se5Level4;
    int Se5Level5;
    int Se5Level6;
    int Se5Level7;
    int Se5Level8;
    int Se5Level9;
    int Se5Level10;
    int Se5Level11;
    //6
    int Se6Level2;
    int Se6Level3;
    int Se6Level4;
    int Se6Level5;
    int Se6Level6;
    int Se6Level7;
    int Se6Level8;
    int Se6Level9;
    int Se6Level10;
    int Se6Level11;
    //7
    public static int Se7Level2;
    public static int Se7Level3;
    public static int Se7Level4;
    public static int Se7Level5;
    public static int Se7Level6;
    public static int Se7Level7;
    public static int Se7Level8;
    public static int Se7Level9;
    public static int Se7Level10;
    public static int Se7Level11;
    //8
    public static int Se8Level2;
    public static int Se8Level3;
    public static int Se8Level4;
    public static int Se8Level5;
    public static int Se8Level6;
    public static int Se8Level7;
    public static int Se8Level8;
    public static int Se8Level9;
    public static int Se8Level10;
    public static int Se8Level11;
    //9
    public static int Se9Level2;
    public static int Se9Level3;
    public static int Se9Level4;
    public static int Se9Level5;
    public static int Se9Level6;
    public static int Se9Level7;
    public static int Se9Level8;
    public static int Se9Level9;
    public static int Se9Level10;
    public static int Se9Level11;

    public static int LevelP1;
    /////////////////
    public Image[] LevelS1Image;
    public Image[] LevelS2Image;
    public Image[] LevelS3Image;
    public Image[] LevelS4Image;
    public Image[] LevelS5Image;
    public Image[] LevelS6Image;
    public Image[] LevelS7Image;
    public Image[] LevelS8Image;
    public Image[] LevelS9Image;
    /// <summary>
    /// Element [0] is assigned when a flag is 0 and element [1] for any other value. DELETE_SAVE
    /// puts [0] back on every image.
    /// </summary>
    public Sprite[] LevelDostavkaOpen;
    //0-закрыт 1-открыт
    public int ID_LEVEL;
    bool Load_level;



    /// <summary>
    /// Runs before Start and before the first LateUpdate. It fully prepares the menu from saved
    /// data, so nothing shows stale values on the first frame apart from the graphics labels noted
    /// below.
    /// </summary>
    private void Awake() {
        Load_level = false;
        // Clears a static flag on another class each time this menu wakes.
        LEVEL_MANAGER_TDCR2.ParkingModes = false;
        GAME_ID = PlayerPrefs.GetInt("GAME_ID", GAME_ID);
        // The fallback is the instance field, which is 0 on each fresh scene load. A missing key
        // therefore reads as 0, which shows the locked sprite.
        Se1Level2 = PlayerPrefs.GetInt("Se1Level2", Se1Level2);
        Se1Level3 = PlayerPrefs.GetInt("Se1Level3", Se1Level3);
        Se1Level4 = PlayerPrefs.GetInt("Se1Level4", Se1Level4);
        Se1Level5 = PlayerPrefs.GetInt("Se1Level5", Se1Level5);
        Se1Level6 = PlayerPrefs.GetInt("Se1Level6", Se1Level6);
        Se1Level7 = PlayerPrefs.GetInt("Se1Level7", Se1Level7);
        Se1Level8 = PlayerPrefs.GetInt("Se1Level8", Se1Level8);
        Se1Level9 = PlayerPrefs.GetInt("Se1Level9", Se1Level9);
        Se1Level10 = PlayerPrefs.GetInt("Se1Level10", Se1Level10);
        Se1Level11 = PlayerPrefs.GetInt("Se1Level11", Se1Level11);
        Se1Level12 = PlayerPrefs.GetInt("Se1Level12", Se1Level12);

        //2
        Se2Level2 = PlayerPrefs.GetInt("Se2Level2", Se2Level2);
        Se2Level3 = PlayerPrefs.GetInt("Se2Level3", Se2Level3);
        Se2Level4 = PlayerPrefs.GetInt("Se2Level4", Se2Level4);
        Se2Level5 = PlayerPrefs.GetInt("Se2Level5", Se2Level5);
        Se2Level6 = PlayerPrefs.GetInt("Se2Level6", Se2Level6);
        Se2Level7 = PlayerPrefs.GetInt("Se2Level7", Se2Level7);
        Se2Level8 = PlayerPrefs.GetInt("Se2Level8", Se2Level8);
        Se2Level9 = PlayerPrefs.GetInt("Se2Level9", Se2Level9);
        Se2Level10 = PlayerPrefs.GetInt("Se2Level10", Se2Level10);
        Se2Level11 = PlayerPrefs.GetInt("Se2Level11", Se2Level11);
        Se2Level12 = PlayerPrefs.GetInt("Se2Level12", Se2Level12);

        //3
        Se3Level2 = PlayerPrefs.GetInt("Se3Level2", Se3Level2);
        Se3Level3 = PlayerPrefs.GetInt("Se3Level3", Se3Level3);
        Se3Level4 = PlayerPrefs.GetInt("Se3Level4", Se3Level4);
        Se3Level5 = PlayerPrefs.GetInt("Se3Level5", Se3Level5);
        Se3Level6 = PlayerPrefs.GetInt("Se3Level6", Se3Level6);
        Se3Level7 = PlayerPrefs.GetInt("Se3Level7", Se3Level7);
        Se3Level8 = PlayerPrefs.GetInt("Se3Level8", Se3Level8);
        Se3Level9 = PlayerPrefs.GetInt("Se3Level9", Se3Level9);
        Se3Level10 = PlayerPrefs.GetInt("Se3Level10", Se3Level10);
        Se3Level11 = PlayerPrefs.GetInt("Se3Level11", Se3Level11);
        Se3Level12 = PlayerPrefs.GetInt("Se3Level12", Se3Level12);
        // Each block maps one flag to one button sprite. For example, Se1Level2 == 0 gives
        // LevelS1Image[0] the sprite LevelDostavkaOpen[0], and any other value gives it
        // LevelDostavkaOpen[1].
        if (Se1Level2 == 0) {
            LevelS1Image[0].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS1Image[0].sprite = LevelDostavkaOpen[1];
        }
        if (Se1Level3 == 0) {
            LevelS1Image[1].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS1Image[1].sprite = LevelDostavkaOpen[1];
        }
        if (Se1Level4 == 0) {
            LevelS1Image[2].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS1Image[2].sprite = LevelDostavkaOpen[1];
        }
        if (Se1Level5 == 0) {
            LevelS1Image[3].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS1Image[3].sprite = LevelDostavkaOpen[1];
        }
        if (Se1Level6 == 0) {
            LevelS1Image[4].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS1Image[4].sprite = LevelDostavkaOpen[1];
        }
        if (Se1Level7 == 0) {
            LevelS1Image[5].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS1Image[5].sprite = LevelDostavkaOpen[1];
        }
        if (Se1Level8 == 0) {
            LevelS1Image[6].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS1Image[6].sprite = LevelDostavkaOpen[1];
        }
        if (Se1Level9 == 0) {
            LevelS1Image[7].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS1Image[7].sprite = LevelDostavkaOpen[1];
        }
        if (Se1Level10 == 0) {
            LevelS1Image[8].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS1Image[8].sprite = LevelDostavkaOpen[1];
        }
        if (Se1Level11 == 0) {
            LevelS1Image[9].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS1Image[9].sprite = LevelDostavkaOpen[1];
        }
        if (Se1Level12 == 0) {
            LevelS1Image[10].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS1Image[10].sprite = LevelDostavkaOpen[1];
        }
        //2
        if (Se2Level2 == 0) {
            LevelS2Image[0].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS2Image[0].sprite = LevelDostavkaOpen[1];
        }
        if (Se2Level3 == 0) {
            LevelS2Image[1].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS2Image[1].sprite = LevelDostavkaOpen[1];
        }
        if (Se2Level4 == 0) {
            LevelS2Image[2].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS2Image[2].sprite = LevelDostavkaOpen[1];
        }
        if (Se2Level5 == 0) {
            LevelS2Image[3].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS2Image[3].sprite = LevelDostavkaOpen[1];
        }
        if (Se2Level6 == 0) {
            LevelS2Image[4].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS2Image[4].sprite = LevelDostavkaOpen[1];
        }
        if (Se2Level7 == 0) {
            LevelS2Image[5].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS2Image[5].sprite = LevelDostavkaOpen[1];
        }
        if (Se2Level8 == 0) {
            LevelS2Image[6].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS2Image[6].sprite = LevelDostavkaOpen[1];
        }
        if (Se2Level9 == 0) {
            LevelS2Image[7].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS2Image[7].sprite = LevelDostavkaOpen[1];
        }
        if (Se2Level10 == 0) {
            LevelS2Image[8].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS2Image[8].sprite = LevelDostavkaOpen[1];
        }
        if (Se2Level11 == 0) {
            LevelS2Image[9].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS2Image[9].sprite = LevelDostavkaOpen[1];
        }
        if (Se2Level12 == 0) {
            LevelS2Image[10].sprite = LevelDostavkaOpen[0];
        } else {
            LevelS2Image[10].sprite = LevelDostavkaOpen[1];
        }
        //3
        int[] Se3Levels = { Se3Level2, Se3Level3, Se3Level4, Se3Level5, Se3Level6, Se3Level7, Se3Level8, Se3Level9, Se3Level10, Se3Level11, Se3Level12 };
        for (int i = 0; i < Se3Levels.Length; i++) {
            LevelS3Image[i].sprite = LevelDostavkaOpen[Se3Levels[i] == 0 ? 0 : 1];
        }
        // Clears the global listener pause, so the menu music and the click sound can be heard.
        AudioListener.pause = false;
        Perevod_numers = PlayerPrefs.GetInt("Perevods", Perevod_numers);
        // Writes the same labels that PEREVOD_TEXT writes, so the correct language is on screen
        // before the first LateUpdate. The graphics value labels here use the static fields as
        // they stand before the PlayerPrefs reads further down. On first start they show the 0
        // labels until PEREVOD_TEXT runs again.
        if (Perevod_numers == 0) {
            //MAIN MENU
            RUS_ENG_IMAGE.sprite = RUS_ENG_sprite[0];
            TextEng[0].text = "START";
            TextEng[1].text = "SETTINGS";
            TextEng[2].text = "QUIT";
            //MENU 1
            TextOtions[0].text = "SETTINGS";
            TextOtions[1].text = "GRAPHICS";
            TextOtions[2].text = "SOUND";
            TextOtions[3].text = "CONTROL";
            TextOtions[4].text = "QUALITY GRAPHICS";
            TextOtions[5].text = "TEXTURE SIZE";
            TextOtions[6].text = "ANISOTROPY TEXTURE";
            TextOtions[7].text = "RENDER SIZE";
            TextOtions[8].text = "SHADOWS";
            TextOtions[9].text = "V-SYNC";
            TextOtions[10].text = "SOUND";
            TextOtions[11].text = "MUSIC";
            TextOtions[12].text = "ARROW";
            TextOtions[13].text = "steering wheel";
            TextOtions[14].text = "accelerometer";
            TextOtions[15].text = "POST EFFECT";
            TextOtions[16].text = "BACK";

            TextGameMode[0].text = "SELECT GAME MODE";
            TextGameMode[1].text = "BACK";
            TextGameMode[2].text = "DOSTAVKA MODE";
            TextGameMode[3].text = "PARKING MODE";
            TextGameMode[4].text = "FREE MODE";
            TextDostavkaMode[0].text = "DOSTAVKA MODE";
            TextDostavkaMode[1].text = "BACK";
            TextDostavkaMode[2].text = "SESON 1";
            TextDostavkaMode[3].text = "SESON 2";
            TextDostavkaMode[4].text = "SESON 3";
            TextDostavkaMode[5].text = "SESON 4";
            TextDostavkaMode[6].text = "SESON 5";
            TextDostavkaMode[7].text = "SESON 6";
            TextDostavkaMode[8].text = "SESON 7";
            TextDostavkaMode[9].text = "SESON 8";
            TextDostavkaMode[10].text = "SESON 9";
            DostavkaTextSeson[0].text = "SESON 1 ZAVOD";
            DostavkaTextSeson[1].text = "SESON 2 ";
            DostavkaTextSeson[2].text = "SESON 3 ";
            DostavkaTextSeson[3].text = "SESON 4 ";
            DostavkaTextSeson[4].text = "SESON 5 ";
            DostavkaTextSeson[5].text = "SESON 6 ";
            DostavkaTextSeson[6].text = "SESON 7 ";
            DostavkaTextSeson[7].text = "SESON 8 ";
            DostavkaTextSeson[8].text = "SESON 9 ";
            BackText[0].text = "BACK";
            BackText[1].text = "BACK";
            BackText[2].text = "BACK";
            BackText[3].text = "BACK";
            BackText[4].text = "BACK";
            BackText[5].text = "BACK";
            BackText[6].text = "BACK";
            BackText[7].text = "BACK";
            BackText[8].text = "BACK";
            // The values are floats compared exactly, so only whole numbers match a label. Any
            // other value leaves the label text as it was.
            if (QUALITY == 0) {
                TextOtionsGraphicsUP[0].text = "VERY LOW";
            } else if (QUALITY == 1) {
                TextOtionsGraphicsUP[0].text = "LOW";
            } else if (QUALITY == 2) {
                TextOtionsGraphicsUP[0].text = "MEDIUM";
            } else if (QUALITY == 3) {
                TextOtionsGraphicsUP[0].text = "HIGH";
            } else if (QUALITY == 4) {
                TextOtionsGraphicsUP[0].text = "VERY HIGH";
            } else if (QUALITY == 5) {
                TextOtionsGraphicsUP[0].text = "ULTRA";
            }
            if (QUALITY_TextureSize == 3) {
                TextOtionsGraphicsUP[1].text = "FULL RES";
            } else if (QUALITY_TextureSize == 2) {
                TextOtionsGraphicsUP[1].text = "HALF RES";
            } else if (QUALITY_TextureSize == 1) {
                TextOtionsGraphicsUP[1].text = "MEDIUM RES";
            } else if (QUALITY_TextureSize == 0) {
                TextOtionsGraphicsUP[1].text = "LOW RES";
            }
            if (QualityTexture == 0) {
                TextOtionsGraphicsUP[2].text = "DISABLED";
            } else if (QualityTexture == 1) {
                TextOtionsGraphicsUP[2].text = "ENABLED";
            } else if (QualityTexture == 2) {
                TextOtionsGraphicsUP[2].text = "FORCE ON";
            }
            if (QUALITY_SHADOWS == 0) {
                TextOtionsGraphicsUP[3].text = "DISABLED";
            } else if (QUALITY_SHADOWS == 1) {
                TextOtionsGraphicsUP[3].text = "ENABLED";
            }
            if (V_SYNC == 0) {
                TextOtionsGraphicsUP[4].text = "DISABLED";
            } else if (V_SYNC == 1) {
                TextOtionsGraphicsUP[4].text = "ENABLED";
            } else if (V_SYNC == 2) {
                TextOtionsGraphicsUP[4].text = "FORCE ON";
            }
            if (PostEffectGamma == 0) {
                TextOtionsGraphicsUP[6].text = "DISABLED";
            } else if (PostEffectGamma == 1) {
                TextOtionsGraphicsUP[6].text = "ENABLED";
            }
        }

        // A separate if rather than else-if. Only values 0 and 1 write labels, so a stored 2 or
        // higher leaves the inspector text until PEREVOD_TEXT resets the value to 0.
        if (Perevod_numers == 1) {
            //MAIN MENU
            RUS_ENG_IMAGE.sprite = RUS_ENG_sprite[1];
            TextEng[0].text = "СТАРТ";
            TextEng[1].text = "НАСТРОЙКИ";
            TextEng[2].text = "ВЫХОД";
            //MENU 1

            TextOtions[0].text = "НАСТРОЙКИ";
            TextOtions[1].text = "ГРАФИКА";
            TextOtions[2].text = "ЗВУК";
            TextOtions[3].text = "УПРАВЛЕНИЕ";
            TextOtions[4].text = "УАЧЕСТВО ГРАФИКИ";
            TextOtions[5].text = "РАЗМЕР ТЕКСТУР";
            TextOtions[6].text = "АНИЗОТРОПИЯ ТЕКСТУР";
            TextOtions[7].text = "РАЗМЕР РЕНДЕРА";
            TextOtions[8].text = "ТЕНИ";
            TextOtions[9].text = "ВЕРТ. СИНХ.";
            TextOtions[10].text = "ЗВУК";
            TextOtions[11].text = "МУЗЫКУА";
            TextOtions[12].text = "СТРЕЛКИ";
            TextOtions[13].text = "РУЛЬ";
            TextOtions[14].text = "акселерометр";
            TextOtions[15].text = "ПОСТ ЭФФЕКТ";
            TextOtions[16].text = "НАЗАД";


            TextGameMode[0].text = "ВЫБОР РЕЖИМА ИГРЫ";
            TextGameMode[1].text = "НАЗАД";
            TextGameMode[2].text = "РЕЖИМ ДОСТАВКА";
            TextGameMode[3].text = "РЕЖИМ ПАРКОВКА";
            TextGameMode[4].text = "СВОБОДНЫЙ РЕЖИМ";
            TextDostavkaMode[0].text = "РЕЖИМ ДОСТАВКИ";
            TextDostavkaMode[1].text = "НАЗАД";
            TextDostavkaMode[2].text = "СЕЗОН 1";
            TextDostavkaMode[3].text = "СЕЗОН 2";
            TextDostavkaMode[4].text = "СЕЗОН 3";
            TextDostavkaMode[5].text = "СЕЗОН 4";
            TextDostavkaMode[6].text = "СЕЗОН 5";
            TextDostavkaMode[7].text = "СЕЗОН 6";
            TextDostavkaMode[8].text = "СЕЗОН 7";
            TextDostavkaMode[9].text = "СЕЗОН 8";
            TextDostavkaMode[10].text = "СЕЗОН 9";
            DostavkaTextSeson[0].text = "СЕЗОН 1 ЗАВОД";
            DostavkaTextSeson[1].text = "СЕЗОН 2 ";
            DostavkaTextSeson[2].text = "СЕЗОН 3 ";
            DostavkaTextSeson[3].text = "СЕЗОН 4 ";
            DostavkaTextSeson[4].text = "СЕЗОН 5 ";
            DostavkaTextSeson[5].text = "СЕЗОН 6 ";
            DostavkaTextSeson[6].text = "СЕЗОН 7 ";
            DostavkaTextSeson[7].text = "СЕЗОН 8 ";
            DostavkaTextSeson[8].text = "СЕЗОН 9 ";
            BackText[0].text = "НАЗАД";
            BackText[1].text = "НАЗАД";
            BackText[2].text = "НАЗАД";
            BackText[3].text = "НАЗАД";
            BackText[4].text = "НАЗАД";
            BackText[5].text = "НАЗАД";
            BackText[6].text = "НАЗАД";
            BackText[7].text = "НАЗАД";
            BackText[8].text = "НАЗАД";
            if (QUALITY == 0) {
                TextOtionsGraphicsUP[0].text = "ОЧЕНЬ НИЗКОЕ";
            } else if (QUALITY == 1) {
                TextOtionsGraphicsUP[0].text = "НИЗКОЕ";
            } else if (QUALITY == 2) {
                TextOtionsGraphicsUP[0].text = "СРЕДНИЕ";
            } else if (QUALITY == 3) {
                TextOtionsGraphicsUP[0].text = "ВЫСОКИЕ";
            } else if (QUALITY == 4) {
                TextOtionsGraphicsUP[0].text = "ОЧЕНЬ ВЫСОКОЕ";
            } else if (QUALITY == 5) {
                TextOtionsGraphicsUP[0].text = "УЛЬТРА";
            }
            if (QUALITY_TextureSize == 3) {
                TextOtionsGraphicsUP[1].text = "МАКС. РАЗРЕШЕНИЕ";
            } else if (QUALITY_TextureSize == 2) {
                TextOtionsGraphicsUP[1].text = "ВЫСОКОЕ РАЗРЕШЕНИЕ";
            } else if (QUALITY_TextureSize == 1) {
                TextOtionsGraphicsUP[1].text = "СРЕДНИЕ РАЗРЕШЕНИЕ";
            } else if (QUALITY_TextureSize == 0) {
                TextOtionsGraphicsUP[1].text = "НИЗКОЕ РАЗРЕШЕНИЕ";
            }
            if (QualityTexture == 0) {
                TextOtionsGraphicsUP[2].text = "ВЫКЛЮЧЕНА";
            } else if (QualityTexture == 1) {
                TextOtionsGraphicsUP[2].text = "ВКЛЮЧЕНА";
            } else if (QualityTexture == 2) {
                TextOtionsGraphicsUP[2].text = "ПОЛНАЯ ФИЛЬТР.";
            }
            if (QUALITY_SHADOWS == 0) {
                TextOtionsGraphicsUP[3].text = "ВЫКЛЮЧЕНЫ";
            } else if (QUALITY_SHADOWS == 1) {
                TextOtionsGraphicsUP[3].text = "ВКЛЮЧЕНЫ";
            } else if (QUALITY_SHADOWS == 2) {
                TextOtionsGraphicsUP[3].text = "FORCE ON";
            }
            if (V_SYNC == 0) {
                TextOtionsGraphicsUP[4].text = "ВЫКЛЮЧЕНА";
            } else if (V_SYNC == 1) {
                TextOtionsGraphicsUP[4].text = "ENABLED";
            } else if (V_SYNC == 2) {
                TextOtionsGraphicsUP[4].text = "FORCE ON";
            }
            if (PostEffectGamma == 0) {
                TextOtionsGraphicsUP[6].text = "ВЫКЛЮЧЕНЫ";
            } else if (PostEffectGamma == 1) {
                TextOtionsGraphicsUP[6].text = "ВКЛЮЧЕНЫ";
            }
        }

        //SelectColorModeButton
        ColorModebutOptions = 0;
        if (ColorModebutOptions == 0) {
            ButtonColors[0].alpha = 1;
            ButtonColors[1].alpha = 0.5f;
            ButtonColors[2].alpha = 0.5f;
        }
        if (ColorModebutOptions == 1) {
            ButtonColors[0].alpha = 0.5f;
            ButtonColors[1].alpha = 1;
            ButtonColors[2].alpha = 0.5f;
        }
        if (ColorModebutOptions == 2) {
            ButtonColors[0].alpha = 0.5f;
            ButtonColors[1].alpha = 0.5f;
            ButtonColors[2].alpha = 1;
        }
        //HidePanels			
        MainPanel.gameObject.SetActive(true);
        optionsPanel.gameObject.SetActive(false);
        DostavkaLevels.gameObject.SetActive(false);
        // Coroutines in this class wait with WaitForSeconds, which counts scaled time. With a time
        // scale of 0 the panel changes and the one-second load delay would never finish.
        Time.timeScale = 1;
        AudioMusic_On = PlayerPrefs.GetInt("AudioMusicOn", AudioMusic_On);
        AudioSound_On = PlayerPrefs.GetInt("AudioSoundOn", AudioSound_On);
        AudioMusic_Volume = PlayerPrefs.GetFloat("AudioMusicVolume", AudioMusic_Volume);
        // The slider and the live music source both take the saved volume before playback starts.
        MusicScrollBar.value = AudioMusic_Volume;
        MusicMenu.volume = AudioMusic_Volume;

        // The toggles are only ever switched off here. The on state is whatever the toggle holds
        // in the scene.
        if (AudioMusic_On == 0) {

            AudioMusic_Toogle.isOn = false;
        }
        if (AudioSound_On == 0) {
            AudioSound_Toogle.isOn = false;
        }
        // Music starts only for a stored 1. A missing key leaves the static at its current value,
        // 0 on first start, so music stays silent until it is switched on.
        if (AudioMusic_On == 1) {
            MusicMenu.Play();
        }
        AudioSound_Volume = PlayerPrefs.GetFloat("AudioSoundVolume", AudioSound_Volume);
        SoundScrollBar.value = AudioSound_Volume;
        PostEffectGamma = PlayerPrefs.GetFloat("PostEffectGammaa", PostEffectGamma);
        PostEffectGammaSlider.value = PostEffectGamma;
        GrassGet = PlayerPrefs.GetFloat("GrassMap", GrassGet);
        GrassGet = 1;
        MelkieObjGet = PlayerPrefs.GetFloat("MelkieObjMap", MelkieObjGet);
        MelkieObjGet = 1;

        //Graphics Options

        QUALITY = PlayerPrefs.GetFloat("QUALITYSET", QUALITY);
        QUALITYSlider.value = QUALITY;
        // Applies the saved quality index at once, so the menu renders at the saved level.
        QualitySettings.SetQualityLevel((int) QUALITY);

        V_SYNC = PlayerPrefs.GetFloat("V_SYNCS", V_SYNC);
        V_SYNCSlider.value = V_SYNC;
        // In vSyncCount, 0 turns sync off, 1 waits for every vertical blank and 2 waits for every
        // second blank.
        QualitySettings.vSyncCount = (int) V_SYNC;



        QUALITY_SHADOWS = PlayerPrefs.GetFloat("QUALITY_SHADOWSs", QUALITY_SHADOWS);
        // The value is truncated to int before the slider takes it.
        QUALITY_SHADOWSslider.value = (int) QUALITY_SHADOWS;
        QualityTexture = PlayerPrefs.GetFloat("QualityTextures", QualityTexture);
        QualityTextureSlider.value = QualityTexture;
        // The chain matches the slider value exactly. A value outside 0 to 2 leaves anisotropic
        // filtering as it was.
        if (QualityTexture == 0) {
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
        } else if (QualityTexture == 1) {
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
        } else if (QualityTexture == 2) {
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
        }
        QUALITY_TextureSize = PlayerPrefs.GetFloat("QUALITY_TextureSize", QUALITY_TextureSize);
        TextureSizeSlider.value = QUALITY_TextureSize;
        // The mapping is reversed because masterTextureLimit counts mip levels dropped, and each
        // level halves both sides. Example: a slider value of 1 gives a limit of 2, so a 2048
        // texture is used at 512.
        if (QUALITY_TextureSize == 3) {
            QualitySettings.masterTextureLimit = 0;
        } else if (QUALITY_TextureSize == 2) {
            QualitySettings.masterTextureLimit = 1;
        } else if (QUALITY_TextureSize == 1) {
            QualitySettings.masterTextureLimit = 2;
        } else if (QUALITY_TextureSize == 0) {
            QualitySettings.masterTextureLimit = 3;
        }

        //Control Options
        ControlType = PlayerPrefs.GetInt("ControlTypes", ControlType);
        // Same highlight rule as ChangeControl. A type outside 0 to 2 leaves all three colors as
        // they are.
        if (ControlType == 0) {
            ControlImage[0].color = new Color(1, 1, 1, 1);
            ControlImage[1].color = new Color(1, 1, 1, 0.5f);
            ControlImage[2].color = new Color(1, 1, 1, 0.5f);
        } else if (ControlType == 1) {
            ControlImage[0].color = new Color(1, 1, 1, 0.5f);
            ControlImage[1].color = new Color(1, 1, 1, 1);
            ControlImage[2].color = new Color(1, 1, 1, 0.5f);

        } else if (ControlType == 2) {
            ControlImage[0].color = new Color(1, 1, 1, 0.5f);
            ControlImage[1].color = new Color(1, 1, 1, 0.5f);
            ControlImage[2].color = new Color(1, 1, 1, 1);
        }

        // Saved step 0 to 10. A missing key leaves the static at its current value, which on first
        // start is 0, the 50% branch.
        ScreenRender = PlayerPrefs.GetFloat("ScreenResolution", ScreenRender);
        ScreenRenderSlider.value = ScreenRender;
        // The size is captured only on the first menu load of the session. After a SetResolution
        // call, Screen.width reports the scaled size, and taking it again would shrink the base
        // each time the menu reloads.
        if (ScreenWidth == 0) {
            ScreenWidth = Screen.width;
            ScreenHeight = Screen.height;
        }
        // Integer math, with multiplication before division. Example: at 1920x1080 with step 6,
        // the result is 1920·80/100 = 1536 and 1080·80/100 = 864. Fullscreen is always requested.
        if (ScreenRender == 10) {
            Screen.SetResolution(ScreenWidth, ScreenHeight, true);
            TextOtionsGraphicsUP[5].text = "100%";
        } else if (ScreenRender == 9) {
            Screen.SetResolution(ScreenWidth * 95 / 100, ScreenHeight * 95 / 100, true);
            TextOtionsGraphicsUP[5].text = "95%";
        } else if (ScreenRender == 8) {
            Screen.SetResolution(ScreenWidth * 90 / 100, ScreenHeight * 90 / 100, true);
            TextOtionsGraphicsUP[5].text = "90%";
        } else if (ScreenRender == 7) {
            Screen.SetResolution(ScreenWidth * 85 / 100, ScreenHeight * 85 / 100, true);
            TextOtionsGraphicsUP[5].text = "85%";
        } else if (ScreenRender == 6) {
            Screen.SetResolution(ScreenWidth * 80 / 100, ScreenHeight * 80 / 100, true);
            TextOtionsGraphicsUP[5].text = "80%";
        } else if (ScreenRender == 5) {
            Screen.SetResolution(ScreenWidth * 75 / 100, ScreenHeight * 75 / 100, true);
            TextOtionsGraphicsUP[5].text = "75%";
        } else if (ScreenRender == 4) {
            Screen.SetResolution(ScreenWidth * 70 / 100, ScreenHeight * 70 / 100, true);
            TextOtionsGraphicsUP[5].text = "70%";
        } else if (ScreenRender == 3) {
            Screen.SetResolution(ScreenWidth * 65 / 100, ScreenHeight * 65 / 100, true);
            TextOtionsGraphicsUP[5].text = "65%";
        } else if (ScreenRender == 2) {
            Screen.SetResolution(ScreenWidth * 60 / 100, ScreenHeight * 60 / 100, true);
            TextOtionsGraphicsUP[5].text = "60%";
        } else if (ScreenRender == 1) {
            Screen.SetResolution(ScreenWidth * 55 / 100, ScreenHeight * 55 / 100, true);
            TextOtionsGraphicsUP[5].text = "55%";
        } else if (ScreenRender == 0) {
            Screen.SetResolution(ScreenWidth * 50 / 100, ScreenHeight * 50 / 100, true);
            TextOtionsGraphicsUP[5].text = "50%";
        }

    }
    /// <summary>
    /// Puts the black cover up at full opacity. LateUpdate then fades it out over about one second.
    /// </summary>
    void Start() {
        BlackScreen.gameObject.SetActive(true);

        AlphaBS = 1f;
        BlackScreen.alpha = AlphaBS;
    }
    /// <summary>
    /// Runs after all Update calls each frame.
    /// </summary>
    void LateUpdate() {
        // Refreshes the labels every 20th frame, not every frame. A language switch or a slider
        // change shows up in the text within 20 frames.
        if (Time.frameCount % 20 == 0) {
            PEREVOD_TEXT();
        }
        // Uses Unity's overloaded null check. After BlackScreenTime destroys the cover's
        // GameObject, this test is false from the next frame on, and the fade stops.
        if (BlackScreen) {
            BlackScreenTime();

        }

    }
    /// <summary>
    /// The current alpha is applied before it drops, so the last frame drawn shows a small positive
    /// alpha just before the object is destroyed. At 60 fps, alpha goes down by about 0.0167 per
    /// frame and reaches 0 after about 60 frames.
    /// </summary>
    void BlackScreenTime() {
        BlackScreen.alpha = AlphaBS;
        AlphaBS -= 1f * Time.deltaTime;
        if (AlphaBS <= 0) {
            Destroy(BlackScreen.gameObject);
        }
    }

    /// <summary>
    /// Slider handler. It overwrites the limit set from the raw value with the reversed mapping for
    /// 0 to 3, then saves under the key Awake reads.
    /// </summary>
    public void ChangeTextureSize() {
        QUALITY_TextureSize = TextureSizeSlider.value;
        QualitySettings.masterTextureLimit = (int) TextureSizeSlider.value;
        if (QUALITY_TextureSize == 3) {
            QualitySettings.masterTextureLimit = 0;
        } else if (QUALITY_TextureSize == 2) {
            QualitySettings.masterTextureLimit = 1;
        } else if (QUALITY_TextureSize == 1) {
            QualitySettings.masterTextureLimit = 2;
        } else if (QUALITY_TextureSize == 0) {
            QualitySettings.masterTextureLimit = 3;
        }
        PlayerPrefs.SetFloat("QUALITY_TextureSize", QUALITY_TextureSize);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Slider handler. It applies the anisotropic mode for values 0 to 2 and always saves the raw
    /// value, even when no branch matched.
    /// </summary>
    public void ChangeQualityTexture() {
        QualityTexture = QualityTextureSlider.value;
        if (QualityTexture == 0) {
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
        }
        if (QualityTexture == 1) {
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
        }
        if (QualityTexture == 2) {
            QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
        }
        PlayerPrefs.SetFloat("QualityTextures", QualityTexture);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Cycles 0 → 1 → 0 and saves at once. The text itself changes on the next PEREVOD_TEXT run
    /// from LateUpdate, not here.
    /// </summary>
    public void Change_Perevod() {
        Perevod_numers++;
        if (Perevod_numers >= 2) {
            Perevod_numers = 0;
        }
        PlayerPrefs.SetInt("Perevods", Perevod_numers);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Rewrites the flag image and every label for the current language, including the graphics
    /// value labels for slots 0 to 4 and 6. Each array must be at least as long as the highest
    /// index written, or this throws every 20 frames.
    /// </summary>
    void PEREVOD_TEXT() {
        // Keeps the value in the 0–1 range before choosing a branch.
        if (Perevod_numers >= 2) {
            Perevod_numers = 0;
        }
        if (Perevod_numers == 0) {
            //MAIN MENU
            RUS_ENG_IMAGE.sprite = RUS_ENG_sprite[0];
            TextEng[0].text = "START";
            TextEng[1].text = "SETTINGS";
            TextEng[2].text = "QUIT";
            //MENU 1
            TextOtions[0].text = "SETTINGS";
            TextOtions[1].text = "GRAPHICS";
            TextOtions[2].text = "SOUND";
            TextOtions[3].text = "CONTROL";
            TextOtions[4].text = "QUALITY GRAPHICS";
            TextOtions[5].text = "TEXTURE SIZE";
            TextOtions[6].text = "ANISOTROPY TEXTURE";
            TextOtions[7].text = "RENDER SIZE";
            TextOtions[8].text = "SHADOWS";
            TextOtions[9].text = "V-SYNC";
            TextOtions[10].text = "SOUND";
            TextOtions[11].text = "MUSIC";
            TextOtions[12].text = "ARROW";
            TextOtions[13].text = "steering wheel";
            TextOtions[14].text = "accelerometer";
            TextOtions[15].text = "POST EFFECT";
            TextOtions[16].text = "BACK";

            TextGameMode[0].text = "SELECT GAME MODE";
            TextGameMode[1].text = "BACK";
            TextGameMode[2].text = "DOSTAVKA MODE";
            TextGameMode[3].text = "PARKING MODE";
            TextGameMode[4].text = "FREE MODE";
            TextDostavkaMode[0].text = "DOSTAVKA MODE";
            TextDostavkaMode[1].text = "BACK";
            TextDostavkaMode[2].text = "SESON 1";
            TextDostavkaMode[3].text = "SESON 2";
            TextDostavkaMode[4].text = "SESON 3";
            TextDostavkaMode[5].text = "SESON 4";
            TextDostavkaMode[6].text = "SESON 5";
            TextDostavkaMode[7].text = "SESON 6";
            TextDostavkaMode[8].text = "SESON 7";
            TextDostavkaMode[9].text = "SESON 8";
            TextDostavkaMode[10].text = "SESON 9";
            DostavkaTextSeson[0].text = "SESON 1 ZAVOD";
            DostavkaTextSeson[1].text = "SESON 2 ";
            DostavkaTextSeson[2].text = "SESON 3 ";
            DostavkaTextSeson[3].text = "SESON 4 ";
            DostavkaTextSeson[4].text = "SESON 5 ";
            DostavkaTextSeson[5].text = "SESON 6 ";
            DostavkaTextSeson[6].text = "SESON 7 ";
            DostavkaTextSeson[7].text = "SESON 8 ";
            DostavkaTextSeson[8].text = "SESON 9 ";
            BackText[0].text = "BACK";
            BackText[1].text = "BACK";
            BackText[2].text = "BACK";
            BackText[3].text = "BACK";
            BackText[4].text = "BACK";
            BackText[5].text = "BACK";
            BackText[6].text = "BACK";
            BackText[7].text = "BACK";
            BackText[8].text = "BACK";
            if (QUALITY == 0) {
                TextOtionsGraphicsUP[0].text = "VERY LOW";
            } else if (QUALITY == 1) {
                TextOtionsGraphicsUP[0].text = "LOW";
            } else if (QUALITY == 2) {
                TextOtionsGraphicsUP[0].text = "MEDIUM";
            } else if (QUALITY == 3) {
                TextOtionsGraphicsUP[0].text = "HIGH";
            } else if (QUALITY == 4) {
                TextOtionsGraphicsUP[0].text = "VERY HIGH";
            } else if (QUALITY == 5) {
                TextOtionsGraphicsUP[0].text = "ULTRA";
            }
            if (QUALITY_TextureSize == 3) {
                TextOtionsGraphicsUP[1].text = "FULL RES";
            } else if (QUALITY_TextureSize == 2) {
                TextOtionsGraphicsUP[1].text = "HALF RES";
            } else if (QUALITY_TextureSize == 1) {
                TextOtionsGraphicsUP[1].text = "MEDIUM RES";
            } else if (QUALITY_TextureSize == 0) {
                TextOtionsGraphicsUP[1].text = "LOW RES";
            }
            if (QualityTexture == 0) {
                TextOtionsGraphicsUP[2].text = "DISABLED";
            } else if (QualityTexture == 1) {
                TextOtionsGraphicsUP[2].text = "ENABLED";
            } else if (QualityTexture == 2) {
                TextOtionsGraphicsUP[2].text = "FORCE ON";
            }
            if (QUALITY_SHADOWS == 0) {
                TextOtionsGraphicsUP[3].text = "DISABLED";
            } else if (QUALITY_SHADOWS == 1) {
                TextOtionsGraphicsUP[3].text = "ENABLED";
            }
            if (V_SYNC == 0) {
                TextOtionsGraphicsUP[4].text = "DISABLED";
            } else if (V_SYNC == 1) {
                TextOtionsGraphicsUP[4].text = "ENABLED";
            } else if (V_SYNC == 2) {
                TextOtionsGraphicsUP[4].text = "FORCE ON";
            }
            if (PostEffectGamma == 0) {
                TextOtionsGraphicsUP[6].text = "DISABLED";
            } else if (PostEffectGamma == 1) {
                TextOtionsGraphicsUP[6].text = "ENABLED";
            }
        } else if (Perevod_numers == 1) {
            //MAIN MENU
            RUS_ENG_IMAGE.sprite = RUS_ENG_sprite[1];
            TextEng[0].text = "СТАРТ";
            TextEng[1].text = "НАСТРОЙКИ";
            TextEng[2].text = "ВЫХОД";
            //MENU 1

            TextOtions[0].text = "НАСТРОЙКИ";
            TextOtions[1].text = "ГРАФИКА";
            TextOtions[2].text = "ЗВУК";
            TextOtions[3].text = "УПРАВЛЕНИЕ";
            TextOtions[4].text = "УАЧЕСТВО ГРАФИКИ";
            TextOtions[5].text = "РАЗМЕР ТЕКСТУР";
            TextOtions[6].text = "АНИЗОТРОПИЯ ТЕКСТУР";
            TextOtions[7].text = "РАЗМЕР РЕНДЕРА";
            TextOtions[8].text = "ТЕНИ";
            TextOtions[9].text = "ВЕРТ. СИНХ.";
            TextOtions[10].text = "ЗВУК";
            TextOtions[11].text = "МУЗЫКУА";
            TextOtions[12].text = "СТРЕЛКИ";
            TextOtions[13].text = "РУЛЬ";
            TextOtions[14].text = "акселерометр";
            TextOtions[15].text = "ПОСТ ЭФФЕКТ";
            TextOtions[16].text = "НАЗАД";

            TextGameMode[0].text = "ВЫБОР РЕЖИМА ИГРЫ";
            TextGameMode[1].text = "НАЗАД";
            TextGameMode[2].text = "РЕЖИМ ДОСТАВКА";
            TextGameMode[3].text = "РЕЖИМ ПАРКОВКА";
            TextGameMode[4].text = "СВОБОДНЫЙ РЕЖИМ";
            TextDostavkaMode[0].text = "РЕЖИМ ДОСТАВКИ";
            TextDostavkaMode[1].text = "НАЗАД";
            TextDostavkaMode[2].text = "СЕЗОН 1";
            TextDostavkaMode[3].text = "СЕЗОН 2";
            TextDostavkaMode[4].text = "СЕЗОН 3";
            TextDostavkaMode[5].text = "СЕЗОН 4";
            TextDostavkaMode[6].text = "СЕЗОН 5";
            TextDostavkaMode[7].text = "СЕЗОН 6";
            TextDostavkaMode[8].text = "СЕЗОН 7";
            TextDostavkaMode[9].text = "СЕЗОН 8";
            TextDostavkaMode[10].text = "СЕЗОН 9";
            DostavkaTextSeson[0].text = "СЕЗОН 1 ЗАВОД";
            DostavkaTextSeson[1].text = "СЕЗОН 2 ";
            DostavkaTextSeson[2].text = "СЕЗОН 3 ";
            DostavkaTextSeson[3].text = "СЕЗОН 4 ";
            DostavkaTextSeson[4].text = "СЕЗОН 5 ";
            DostavkaTextSeson[5].text = "СЕЗОН 6 ";
            DostavkaTextSeson[6].text = "СЕЗОН 7 ";
            DostavkaTextSeson[7].text = "СЕЗОН 8 ";
            DostavkaTextSeson[8].text = "СЕЗОН 9 ";
            BackText[0].text = "НАЗАД";
            BackText[1].text = "НАЗАД";
            BackText[2].text = "НАЗАД";
            BackText[3].text = "НАЗАД";
            BackText[4].text = "НАЗАД";
            BackText[5].text = "НАЗАД";
            BackText[6].text = "НАЗАД";
            BackText[7].text = "НАЗАД";
            BackText[8].text = "НАЗАД";
            if (QUALITY == 0) {
                TextOtionsGraphicsUP[0].text = "ОЧЕНЬ НИЗКОЕ";
            } else if (QUALITY == 1) {
                TextOtionsGraphicsUP[0].text = "НИЗКОЕ";
            } else if (QUALITY == 2) {
                TextOtionsGraphicsUP[0].text = "СРЕДНИЕ";
            } else if (QUALITY == 3) {
                TextOtionsGraphicsUP[0].text = "ВЫСОКИЕ";
            } else if (QUALITY == 4) {
                TextOtionsGraphicsUP[0].text = "ОЧЕНЬ ВЫСОКОЕ";
            } else if (QUALITY == 5) {
                TextOtionsGraphicsUP[0].text = "УЛЬТРА";
            }
            if (QUALITY_TextureSize == 3) {
                TextOtionsGraphicsUP[1].text = "МАКС. РАЗРЕШЕНИЕ";
            } else if (QUALITY_TextureSize == 2) {
                TextOtionsGraphicsUP[1].text = "ВЫСОКОЕ РАЗРЕШЕНИЕ";
            } else if (QUALITY_TextureSize == 1) {
                TextOtionsGraphicsUP[1].text = "СРЕДНИЕ РАЗРЕШЕНИЕ";
            } else if (QUALITY_TextureSize == 0) {
                TextOtionsGraphicsUP[1].text = "НИЗКОЕ РАЗРЕШЕНИЕ";
            }
            if (QualityTexture == 0) {
                TextOtionsGraphicsUP[2].text = "ВЫКЛЮЧЕНА";
            } else if (QualityTexture == 1) {
                TextOtionsGraphicsUP[2].text = "ВКЛЮЧЕНА";
            } else if (QualityTexture == 2) {
                TextOtionsGraphicsUP[2].text = "ПОЛНАЯ ФИЛЬТР.";
            }
            if (QUALITY_SHADOWS == 0) {
                TextOtionsGraphicsUP[3].text = "ВЫКЛЮЧЕНЫ";
            } else if (QUALITY_SHADOWS == 1) {
                TextOtionsGraphicsUP[3].text = "ВКЛЮЧЕНЫ";
            } else if (QUALITY_SHADOWS == 2) {
                TextOtionsGraphicsUP[3].text = "FORCE ON";
            }
            if (V_SYNC == 0) {
                TextOtionsGraphicsUP[4].text = "ВЫКЛЮЧЕНА";
            } else if (V_SYNC == 1) {
                TextOtionsGraphicsUP[4].text = "ВКЛЮЧЕНА";
            } else if (V_SYNC == 2) {
                TextOtionsGraphicsUP[4].text = "ЖДАТЬ СКАЖДУЮ СЕКУНДУ";
            }
            if (PostEffectGamma == 0) {
                TextOtionsGraphicsUP[6].text = "ВЫКЛЮЧЕНЫ";
            } else if (PostEffectGamma == 1) {
                TextOtionsGraphicsUP[6].text = "ВКЛЮЧЕНЫ";
            }
        }
    }

    /// <summary>
    /// UI handler with an argument. Numer is stored and saved even when it is outside 0 to 2, in
    /// which case no image changes.
    /// </summary>
    public void ChangeControl(int Numer) {
        ControlType = Numer;
        if (ControlType == 0) {
            ControlImage[0].color = new Color(1, 1, 1, 1);
            ControlImage[1].color = new Color(1, 1, 1, 0.5f);
            ControlImage[2].color = new Color(1, 1, 1, 0.5f);
        } else if (ControlType == 1) {
            ControlImage[0].color = new Color(1, 1, 1, 0.5f);
            ControlImage[1].color = new Color(1, 1, 1, 1);
            ControlImage[2].color = new Color(1, 1, 1, 0.5f);

        } else if (ControlType == 2) {
            ControlImage[0].color = new Color(1, 1, 1, 0.5f);
            ControlImage[1].color = new Color(1, 1, 1, 0.5f);
            ControlImage[2].color = new Color(1, 1, 1, 1);

        }
        PlayerPrefs.SetInt("ControlTypes", ControlType);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Slider handler. It uses the native size cached in Awake, so ScreenWidth must already be set.
    /// Unlike the other graphics labels, the slot 5 percentage is written here directly, and the
    /// raw step is saved.
    /// </summary>
    public void ChangeResolution() {
        ScreenRender = ScreenRenderSlider.value;
        if (ScreenRender == 10) {
            Screen.SetResolution(ScreenWidth, ScreenHeight, true);
            TextOtionsGraphicsUP[5].text = "100%";
        } else if (ScreenRender == 9) {
            Screen.SetResolution(ScreenWidth * 95 / 100, ScreenHeight * 95 / 100, true);
            TextOtionsGraphicsUP[5].text = "95%";
        } else if (ScreenRender == 8) {
            Screen.SetResolution(ScreenWidth * 90 / 100, ScreenHeight * 90 / 100, true);
            TextOtionsGraphicsUP[5].text = "90%";
        } else if (ScreenRender == 7) {
            Screen.SetResolution(ScreenWidth * 85 / 100, ScreenHeight * 85 / 100, true);
            TextOtionsGraphicsUP[5].text = "85%";
        } else if (ScreenRender == 6) {
            Screen.SetResolution(ScreenWidth * 80 / 100, ScreenHeight * 80 / 100, true);
            TextOtionsGraphicsUP[5].text = "80%";
        } else if (ScreenRender == 5) {
            Screen.SetResolution(ScreenWidth * 75 / 100, ScreenHeight * 75 / 100, true);
            TextOtionsGraphicsUP[5].text = "75%";
        } else if (ScreenRender == 4) {
            Screen.SetResolution(ScreenWidth * 70 / 100, ScreenHeight * 70 / 100, true);
            TextOtionsGraphicsUP[5].text = "70%";
        } else if (ScreenRender == 3) {
            Screen.SetResolution(ScreenWidth * 65 / 100, ScreenHeight * 65 / 100, true);
            TextOtionsGraphicsUP[5].text = "65%";
        } else if (ScreenRender == 2) {
            Screen.SetResolution(ScreenWidth * 60 / 100, ScreenHeight * 60 / 100, true);
            TextOtionsGraphicsUP[5].text = "60%";
        } else if (ScreenRender == 1) {
            Screen.SetResolution(ScreenWidth * 55 / 100, ScreenHeight * 55 / 100, true);
            TextOtionsGraphicsUP[5].text = "55%";
        } else if (ScreenRender == 0) {
            Screen.SetResolution(ScreenWidth * 50 / 100, ScreenHeight * 50 / 100, true);
            TextOtionsGraphicsUP[5].text = "50%";
        }
        PlayerPrefs.SetFloat("ScreenResolution", ScreenRender);
        PlayerPrefs.Save();
    }
    
    /// <summary>
    /// Stores and saves the slider value. In the shown code its only effect is the label
    /// PEREVOD_TEXT picks, but the static can be read elsewhere.
    /// </summary>
    public void SELECT_POSTEFFECT_GAMMA() {
        PostEffectGamma = PostEffectGammaSlider.value;
        PlayerPrefs.SetFloat("PostEffectGammaa", PostEffectGamma);
        PlayerPrefs.Save();
    }
    
    /// <summary>
    /// Stores and saves only. No QualitySettings change happens here.
    /// </summary>
    public void SELECT_QUALITY_SHADOWS() {
        QUALITY_SHADOWS = QUALITY_SHADOWSslider.value;
        PlayerPrefs.SetFloat("QUALITY_SHADOWSs", QUALITY_SHADOWS);
        PlayerPrefs.Save();
    }
    
    /// <summary>
    /// Applies the quality level at once through the int cast, then saves the float.
    /// </summary>
    public void SELECT_QUALITY() {
        QUALITY = QUALITYSlider.value;
        QualitySettings.SetQualityLevel((int) QUALITY);
        PlayerPrefs.SetFloat("QUALITYSET", QUALITY);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Saves the value before applying it. Both happen in the same call.
    /// </summary>
    public void V_SYNC_CHNGE() {
        V_SYNC = V_SYNCSlider.value;
        PlayerPrefs.SetFloat("V_SYNCS", V_SYNC);
        QualitySettings.vSyncCount = (int) V_SYNC;
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Changes the volume of the playing menu music live and saves it.
    /// </summary>
    public void MusicVolume() {
        MusicMenu.volume = MusicScrollBar.value;
        AudioMusic_Volume = MusicScrollBar.value;
        PlayerPrefs.SetFloat("AudioMusicVolume", AudioMusic_Volume);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Stores and saves only. PlaySound_click_button reads this key back from PlayerPrefs before
    /// each click.
    /// </summary>
    public void SoundVolume() {
        AudioSound_Volume = SoundScrollBar.value;
        PlayerPrefs.SetFloat("AudioSoundVolume", AudioSound_Volume);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The click plays before the new state is recorded. Switching sound on plays no click, because
    /// AudioSound_On is still 0. Switching it off does play one, because the flag is still 1.
    /// </summary>
    public void SOUND_TOOGLE_ON() {
        PlaySound_click_button();
        if (AudioSound_Toogle.isOn == true) {
            AudioSound_On = 1;
            PlayerPrefs.SetInt("AudioSoundOn", 1);
        } else {
            AudioSound_On = 0;
            PlayerPrefs.SetInt("AudioSoundOn", 0);
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Starts or stops MusicMenu to match the toggle, then saves. The click follows the same rule
    /// as in SOUND_TOOGLE_ON.
    /// </summary>
    public void MUSIC_TOOGLE_ON() {
        PlaySound_click_button();
        if (AudioMusic_Toogle.isOn == true) {
            AudioMusic_On = 1;
            PlayerPrefs.SetInt("AudioMusicOn", 1);
            MusicMenu.Play();
        } else {
            AudioMusic_On		= 0;			
            PlayerPrefs.SetInt( "AudioMusicOn", 0 );
            MusicMenu.Stop();
        }	
            PlayerPrefs.Save();
    }

    /// <summary>
    /// Plays only when a clip is assigned and sound is on. The volume is read again from
    /// PlayerPrefs, so it matches the last value SoundVolume saved.
    /// </summary>
    void PlaySound_click_button() {
        if (click_sound && AudioSound_On == 1) {
            AudioSound_Volume = PlayerPrefs.GetFloat("AudioSoundVolume", AudioSound_Volume);
            // PlayClipAtPoint creates a temporary source at the camera's position, and it keeps
            // playing even if this object changes scene.
            AudioSource.PlayClipAtPoint(click_sound, new Vector3(camera.transform.position.x, camera.transform.position.y, camera.transform.position.z), AudioSound_Volume);
        }
    }
	
    /// <summary>
    /// Application.Quit ends a built player and does nothing inside the Editor.
    /// </summary>
    public void EXIT_TO_OS() {
        Application.Quit();
    }

    public void ID_LEVELS(int CUR) {
        ID_LEVEL = CUR;
    }

    public void NAME_LEVELS(string CURENT_LVS) {
        CURENT_LEVEL_LOAD = CURENT_LVS;
    }

    public void LevelButtonEvent(string CURENT_LVSs) {
        if (Se1Level2 == 0) {
            StartCoroutine(LoadingLevels(CURENT_LVSs));
        }
    }
    /// <summary>
    /// Starts the delayed load only when Se1Level2 is 1. Otherwise the click does nothing.
    /// LevelS3load to LevelS7load follow the same rule with Se1Level3 to Se1Level7.
    /// </summary>
    public void LevelS2load(string CURENT_LVSs) {
        if (Se1Level2 == 1) {
            StartCoroutine(LoadingLevels(CURENT_LVSs));
        }
    }
    public void LevelS3load(string CURENT_LVSs) {
        if (Se1Level3 == 1) {
            StartCoroutine(LoadingLevels(CURENT_LVSs));
        }
    }
    public void LevelS4load(string CURENT_LVSs) {
        if (Se1Level4 == 1) {
            StartCoroutine(LoadingLevels(CURENT_LVSs));
        }
    }
    public void LevelS5load(string CURENT_LVSs) {
        if (Se1Level5 == 1) {
            StartCoroutine(LoadingLevels(CURENT_LVSs));
        }
    }
    public void LevelS6load(string CURENT_LVSs) {
        if (Se1Level6 == 1) {
            StartCoroutine(LoadingLevels(CURENT_LVSs));
        }
    }
    public void LevelS7load(string CURENT_LVSs) {
        if (Se1Level7 == 1) {
            StartCoroutine(LoadingLevels(CURENT_LVSs));
        }
    }

    /// <summary>
    /// Loads the named scene through the same one-second path as the level buttons, with no unlock
    /// check.
    /// </summary>
    public void LevelButtonSTART(string stage1) {
        StartCoroutine(LoadingLevels(stage1));
    }
    /// <summary>
    /// Shows the loading panel at full opacity and loads the scene at build index 2 at once, with
    /// no fade or delay. Destroying the MusicMenu component silences the music before the
    /// synchronous load blocks the frame.
    /// </summary>
    public void LEVEL_SE1_LV1(string CURENT_LVSs) {
        loadingPanel.alpha = 1;
        loadingPanel.gameObject.SetActive(true);
        Destroy(MusicMenu);
        Application.LoadLevel(2);
    }

    /// <summary>
    /// Immediate load by scene name, allowed only when Se1Level2 is 1. LEVEL_SE1_LV3 to
    /// LEVEL_SE1_LV6 repeat this with their own flags.
    /// </summary>
    public void LEVEL_SE1_LV2(string CURENT_LVSs) {
        if (Se1Level2 == 1) {
            loadingPanel.alpha = 1;
            loadingPanel.gameObject.SetActive(true);
            Destroy(MusicMenu);
            Application.LoadLevel(CURENT_LVSs);
        }
    }
    public void LEVEL_SE1_LV3(string CURENT_LVSs) {
        if (Se1Level3 == 1) {
            loadingPanel.alpha = 1;
            loadingPanel.gameObject.SetActive(true);
            Destroy(MusicMenu);
            Application.LoadLevel(CURENT_LVSs);
        }
    }

    public void LEVEL_SE1_LV4(string CURENT_LVSs) {
        if (Se1Level4 == 1) {
            loadingPanel.alpha = 1;
            loadingPanel.gameObject.SetActive(true);
            Destroy(MusicMenu);
            Application.LoadLevel(CURENT_LVSs);
        }
    }

    public void LEVEL_SE1_LV5(string CURENT_LVSs) {
        if (Se1Level5 == 1) {
            loadingPanel.alpha = 1;
            loadingPanel.gameObject.SetActive(true);
            Destroy(MusicMenu);
            Application.LoadLevel(CURENT_LVSs);
        }
    }

    public void LEVEL_SE1_LV6(string CURENT_LVSs) {
        if (Se1Level6 == 1) {
            loadingPanel.alpha = 1;
            loadingPanel.gameObject.SetActive(true);
            Destroy(MusicMenu);
            Application.LoadLevel(CURENT_LVSs);
        }
    }


    /// <summary>
    /// Stops the music and starts the GameModePanel-to-loadingPanel change. The load happens after
    /// one second of scaled time, whether or not the hide animation has finished.
    /// </summary>
    IEnumerator LoadingLevels(string CURENT_LVSs) {
        MusicMenu.Stop();
        ChangePanel(GameModePanel, loadingPanel);
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(CURENT_LVSs);
    }

    /// <summary>
    /// From the main panel, the start button opens StorePanel, and BACK_START_BUTTON returns.
    /// </summary>
    public void START_BUTTON() {
        ChangePanel(MainPanel, StorePanel);
    }

    public void BACK_START_BUTTON() {
        ChangePanel(StorePanel, MainPanel);
    }

    public void OPTIONS_BUTTON() {
        ChangePanel(MainPanel, optionsPanel);
    }
	
    public void BACK_OPTIONS_BUTTON() {
        ChangePanel(optionsPanel, MainPanel);
    }

    public void GAME_MODE_BUTTON() {
        ChangePanel(MainPanel, GameModePanel);
    }

    public void BACK_GAME_MODE_BUTTON() {
        ChangePanel(GameModePanel, MainPanel);
    }

    /// <summary>
    /// Hides whichever of the other two tabs is showing, shows the graphics tab and moves the tab
    /// highlight to it. Each ChangePanel call plays its own click.
    /// </summary>
    public void GRAPHICS_SHOW_S() {
        ChangePanel(sound_panel, graphics_panel);
        ChangePanel(control_panel, graphics_panel);
        ButtonColors[0].alpha = 1;
        ButtonColors[1].alpha = 0.5f;
        ButtonColors[2].alpha = 0.5f;
    }

    public void SOUND_SHOW_S() {
        ChangePanel(graphics_panel, sound_panel);
        ChangePanel(control_panel, sound_panel);
        ButtonColors[0].alpha = 0.5f;
        ButtonColors[1].alpha = 1;
        ButtonColors[2].alpha = 0.5f;
    }

    public void CONTROL_SHOW_S() {
        ChangePanel(graphics_panel, control_panel);
        ChangePanel(sound_panel, control_panel);
        ButtonColors[0].alpha = 0.5f;
        ButtonColors[1].alpha = 0.5f;
        ButtonColors[2].alpha = 1;
    }

    public void GARAGE_LOAD_BUTTON() {
    }

    /// <summary>
    /// Same delayed load as LoadingLevels, but it fades from MainPanel and leaves the music
    /// playing.
    /// </summary>
    public void LOADING_GARAGE(string CURENT_LVS) {
        StartCoroutine(LoadingLevelsGarage(CURENT_LVS));
    }

    IEnumerator LoadingLevelsGarage(string CURENT_LVS) {
        ChangePanel(MainPanel, loadingPanel);
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(CURENT_LVS);
    }

    /// <summary>
    /// Navigation runs GameModePanel → DostavkaLevels, and then DostavkaLevels2 → SesonPanels[n].
    /// Each back handler passes the same pair in reverse order.
    /// </summary>
    public void SELECT_DOSTAVKA_LEVELS_BUTTON() {
        ChangePanel(GameModePanel, DostavkaLevels);
    }
    public void BACK_SELECT_GAME_MODE_BUTTON() {
        ChangePanel(DostavkaLevels, GameModePanel);
    }
    public void BACK_SesonDostvka1() {
        ChangePanel(SesonPanels[0], DostavkaLevels);
    }
    public void SELECT_SESON_1() {
        ChangePanel(DostavkaLevels2, SesonPanels[0]);
    }
    public void back_SELECT_SESON_1() {
        ChangePanel(SesonPanels[0], DostavkaLevels2);
    }
    public void SELECT_SESON_2() {
        ChangePanel(DostavkaLevels2, SesonPanels[1]);
    }
    public void back_SELECT_SESON_2() {
        ChangePanel(SesonPanels[1], DostavkaLevels2);
    }
    public void SELECT_SESON_3() {
        ChangePanel(DostavkaLevels2, SesonPanels[2]);
    }
    public void back_SELECT_SESON_3() {
        ChangePanel(SesonPanels[2], DostavkaLevels2);
    }
    public void SELECT_SESON_4() {
        ChangePanel(DostavkaLevels2, SesonPanels[3]);
    }
    public void back_SELECT_SESON_4() {
        ChangePanel(SesonPanels[3], DostavkaLevels2);
    }
    public void SELECT_SESON_5() {
        ChangePanel(DostavkaLevels2, SesonPanels[4]);
    }
    public void back_SELECT_SESON_5() {
        ChangePanel(SesonPanels[4], DostavkaLevels2);
    }
    public void SELECT_SESON_6() {
        ChangePanel(DostavkaLevels2, SesonPanels[5]);
    }
    public void back_SELECT_SESON_6() {
        ChangePanel(SesonPanels[5], DostavkaLevels2);
    }
    public void SELECT_SESON_7() {
        ChangePanel(DostavkaLevels2, SesonPanels[6]);
    }
    public void back_SELECT_SESON_7() {
        ChangePanel(SesonPanels[6], DostavkaLevels2);
    }
    public void SELECT_SESON_8() {
        ChangePanel(DostavkaLevels2, SesonPanels[7]);
    }

    public void back_SELECT_SESON_8() {
        ChangePanel(SesonPanels[7], DostavkaLevels2);
    }

    public void SELECT_SESON_9() {
        ChangePanel(DostavkaLevels2, SesonPanels[8]);
    }

    public void back_SELECT_SESON_9() {
        ChangePanel(SesonPanels[8], DostavkaLevels2);
    }
    
    /// <summary>
    /// Every panel change in this class goes through here, so every change plays a click when sound
    /// is on.
    /// </summary>
    void ChangePanel(CanvasGroup oldPanel, CanvasGroup newPanel) {
        PlaySound_click_button();
        StartCoroutine(ChangingPanels(oldPanel, newPanel));
    }

    /// <summary>
    /// Both panels need an Animation component, holding a "hide_panel" clip on the old one and a
    /// "show_panel" clip on the new one, or this throws. Raycasts on the old panel are blocked at
    /// once, so its buttons can't fire while it animates out. The wait lasts exactly the length of
    /// the hide clip in scaled time. Only then is the old panel deactivated and the new one
    /// activated.
    /// </summary>
    IEnumerator ChangingPanels(CanvasGroup oldPanel, CanvasGroup newPanel) {
        oldPanel.blocksRaycasts = false;
        oldPanel.GetComponent<Animation>().Play("hide_panel");
        yield return new WaitForSeconds(oldPanel.GetComponent<Animation>()["hide_panel"].length);
        oldPanel.gameObject.SetActive(false);
        newPanel.gameObject.SetActive(true);
        newPanel.blocksRaycasts = true;
        newPanel.GetComponent<Animation>().Play("show_panel");
    }

    void ChangePanel2(CanvasGroup oldPanel, CanvasGroup newPanel) {
        PlaySound_click_button();
        StartCoroutine(ChangingPanels(oldPanel, newPanel));
    }
    IEnumerator ChangingPanels2(CanvasGroup oldPanel, CanvasGroup newPanel) {
        oldPanel.blocksRaycasts = false;
        oldPanel.GetComponent<Animation>().Play("hide_panel");
        yield return new WaitForSeconds(oldPanel.GetComponent<Animation>()["hide_panel"].length);
        oldPanel.gameObject.SetActive(false);
        newPanel.gameObject.SetActive(true);
        newPanel.blocksRaycasts = true;
        newPanel.GetComponent<Animation>().Play("show_panel");
    }

    /// <summary>
    /// Locks every level of seasons 1 to 3 again. Settings keys and other PlayerPrefs values are
    /// not touched.
    /// </summary>
    public void DELETE_SAVE() {
        // The assignment inside the argument sets the field to 0 and writes that 0 under the key.
        // Memory and disk stay in step without a separate Awake reload.
        PlayerPrefs.SetInt("Se1Level2", Se1Level2 = 0);
        PlayerPrefs.SetInt("Se1Level3", Se1Level3 = 0);
        PlayerPrefs.SetInt("Se1Level4", Se1Level4 = 0);
        PlayerPrefs.SetInt("Se1Level5", Se1Level5 = 0);
        PlayerPrefs.SetInt("Se1Level6", Se1Level6 = 0);
        PlayerPrefs.SetInt("Se1Level7", Se1Level7 = 0);
        PlayerPrefs.SetInt("Se1Level8", Se1Level8 = 0);
        PlayerPrefs.SetInt("Se1Level9", Se1Level9 = 0);
        PlayerPrefs.SetInt("Se1Level10", Se1Level10 = 0);
        PlayerPrefs.SetInt("Se1Level11", Se1Level11 = 0);
        PlayerPrefs.SetInt("Se1Level12", Se1Level12 = 0);
        //2
        PlayerPrefs.SetInt("Se2Level2", Se2Level2 = 0);
        PlayerPrefs.SetInt("Se2Level3", Se2Level3 = 0);
        PlayerPrefs.SetInt("Se2Level4", Se2Level4 = 0);
        PlayerPrefs.SetInt("Se2Level5", Se2Level5 = 0);
        PlayerPrefs.SetInt("Se2Level6", Se2Level6 = 0);
        PlayerPrefs.SetInt("Se2Level7", Se2Level7 = 0);
        PlayerPrefs.SetInt("Se2Level8", Se2Level8 = 0);
        PlayerPrefs.SetInt("Se2Level9", Se2Level9 = 0);
        PlayerPrefs.SetInt("Se2Level10", Se2Level10 = 0);
        PlayerPrefs.SetInt("Se2Level11", Se2Level11 = 0);
        PlayerPrefs.SetInt("Se2Level12", Se2Level12 = 0);
        //3
        PlayerPrefs.SetInt("Se3Level2", Se3Level2 = 0);
        PlayerPrefs.SetInt("Se3Level3", Se3Level3 = 0);
        PlayerPrefs.SetInt("Se3Level4", Se3Level4 = 0);
        PlayerPrefs.SetInt("Se3Level5", Se3Level5 = 0);
        PlayerPrefs.SetInt("Se3Level6", Se3Level6 = 0);
        PlayerPrefs.SetInt("Se3Level7", Se3Level7 = 0);
        PlayerPrefs.SetInt("Se3Level8", Se3Level8 = 0);
        PlayerPrefs.SetInt("Se3Level9", Se3Level9 = 0);
        PlayerPrefs.SetInt("Se3Level10", Se3Level10 = 0);
        PlayerPrefs.SetInt("Se3Level11", Se3Level11 = 0);
        PlayerPrefs.SetInt("Se3Level12", Se3Level12 = 0);
        // Resets every button image of seasons 1 to 3 to the locked sprite, so the screen matches
        // the cleared flags at once.
        foreach (Image[] images in new[] { LevelS1Image, LevelS2Image, LevelS3Image }) {
            foreach (Image image in images) {
                image.sprite = LevelDostavkaOpen[0];
            }
        }
        // A single save after all 33 writes commits them together.
        PlayerPrefs.Save();
    }
}
