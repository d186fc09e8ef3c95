/*
 * Sets up a driving level. Awake applies the saved control, grass and sound settings and spawns
 * the UI canvas, the camera and, outside parking mode, the truck. Start then finds these objects
 * by name, picks the level's money reward and attaches the radio and ambient sounds to the camera.
 * Start relies on Awake having named the truck ZIL131. LateUpdate stops GameOver and FinishLevel
 * from both staying set, and game over wins.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class LEVEL_MANAGER_TDCR2 : MonoBehaviour {

    public int CurrentStateSeason;
    public GameObject AmbientLevelSound_Camera;
    public GameObject AmbientNightSound_Camera;
    public Transform Truck_Player_Pos;
    public GameObject Truck_Player;
    public GameObject camera_level;
    public int Min_money, Max_money;
    public int Money_Level;
    public static int Money_Level_current;
    public Transform PositionTruckRespawn;
    public Transform TruckPlayerPos;
    public GameObject CameraGame;
    public GameObject RadiosOn;
    public GameObject MobileGUI_CONTROLS;
    public Transform CameraZerkalo;
    public Light LightSun;
    public GameObject LightSunReflect;
    public GameObject Grass_level;
    public GameObject Soundss_level;
    public static int NumberLevel;
    public GameObject SoundLevel;
    public PauseRCS MANAGER_GAME;
    public GameObject Kamaz;
    public GameObject CameraRCC;
    public Image LoadingPanel;
    public RCC_CarControllerV3 car_rcc;
    public PhysicMaterial MaterialPhysic1;
    public PhysicMaterial MaterialPhysic2;
    public PhysicMaterial MaterialPhysic3;
    public GameObject CANVAS_UI;
    public Transform RadioManager;
    public Transform CamT;

    public static bool ParkingModes;


    void Awake()
    {
        // The saved ControlTypes value falls back to the current Menu_RCS.ControlType, and any
        // value other than 0, 1 or 2 leaves the mobile controller unchanged.
        Menu_RCS.ControlType = PlayerPrefs.GetInt("ControlTypes", Menu_RCS.ControlType);
        if (Menu_RCS.ControlType == 0)
            RCC.SetMobileController(RCC_Settings.MobileController.TouchScreen);
        else if (Menu_RCS.ControlType == 1)
            RCC.SetMobileController(RCC_Settings.MobileController.SteeringWheel);
        else if (Menu_RCS.ControlType == 2)
            RCC.SetMobileController(RCC_Settings.MobileController.Gyro);

        Application.targetFrameRate = 60;

        GameObject RCCCanvasUI = Instantiate(CANVAS_UI);
        RCCCanvasUI.name = "RCCCanvasUI";

        if (!ParkingModes)
        {
            GameObject _TruckPlayer = Instantiate(Truck_Player, Truck_Player_Pos.transform.position, Truck_Player_Pos.transform.rotation) as GameObject;
            _TruckPlayer.transform.Rotate(Truck_Player_Pos.transform.rotation.x, Truck_Player_Pos.transform.rotation.y, Truck_Player_Pos.transform.rotation.z);

            // Start here and Finish both look the truck up by this exact name.
            _TruckPlayer.name = "ZIL131";
        }

        GameObject _CameraGame = Instantiate(CameraRCC, transform.position, transform.rotation) as GameObject;
        _CameraGame.name = "MainCameraGame";

        Menu_RCS.GrassGet = PlayerPrefs.GetInt("GRASS_ON_OFFS", (int)Menu_RCS.GrassGet);

        // The Grass_level field only acts as a switch here. If it is assigned, it is replaced by
        // the scene object named Grass_Objects, which is destroyed when GRASS_ON_OFFS is 0.
        if (Grass_level != null)
        {

            Grass_level = GameObject.Find("Grass_Objects");

            if (Menu_RCS.GrassGet == 0)
            {
                Destroy(Grass_level);
                Grass_level = null;
            }
        }

        Menu_RCS.AudioSound_Volume = PlayerPrefs.GetFloat("AudioSoundVolume", Menu_RCS.AudioSound_Volume);

        SoundLevel = GameObject.Find("Sounds_level");

        // A saved volume of exactly 0 removes the Sounds_level object, and the inspector value of
        // SoundLevel is overwritten by the lookup.
        if (Menu_RCS.AudioSound_Volume == 0)
        {

            Destroy(SoundLevel);
            SoundLevel = null;
        }


        NumberLevel = Application.loadedLevel;

    }

    void Start()
    {
        CamT = GameObject.Find("Camera").transform;

        // Random.Range with ints excludes the upper bound, so Min_money 100 and Max_money 200 give
        // 100..199.
        Money_Level = UnityEngine.Random.Range(Min_money, Max_money);
        Money_Level_current = Money_Level;

        // Sets timeScale to 1, so the level runs even if timeScale was 0 when the scene loaded.
        Time.timeScale = 1f;

        if (ParkingModes == false)
        {
            PositionTruckRespawn = GameObject.Find("ZIL131").transform;
        }

        RadioManager = GameObject.Find("RADIO_MANAGER").transform;
        // Parents the radio to the object named Camera and zeroes its local position, so it moves
        // with that camera.
        RadioManager.transform.SetParent(CamT);
        RadioManager.transform.localPosition = new Vector3(0, 0, 0);

        CurrenSeason = CurrentStateSeason;

        if (ParkingModes == false)
        {
            car_rcc = GameObject.Find("ZIL131").GetComponent<RCC_CarControllerV3>();
        }

        Menu_RCS.AudioSound_Volume = PlayerPrefs.GetFloat("AudioSoundVolume", Menu_RCS.AudioSound_Volume);

        // Ambient sounds are created at any volume above 0.
        if (Menu_RCS.AudioSound_Volume <= 0f)
        {

        }
        else if (Menu_RCS.AudioSound_Volume > 0f)
        {
            if (AmbientLevelSound_Camera != null)
            {
                GameObject _Ambient = Instantiate(AmbientLevelSound_Camera, transform.position, transform.rotation);
                _Ambient.transform.SetParent(CamT);
            }

            if (AmbientNightSound_Camera != null)
            {
                GameObject _Ambient = Instantiate(AmbientNightSound_Camera, transform.position, transform.rotation);
                _Ambient.transform.SetParent(CamT);
            }
        }
    }

    void LateUpdate()
    {

        // Every 150th frame, if GameOver is 1 then FinishLevel is cleared, so game over takes
        // precedence. A finish on its own clears GameOver.
        if (Time.frameCount % 150 == 0)
        {
            if (PauseRCS.GameOver == 1)
            {
                PauseRCS.FinishLevel = 0;
            }
            else if (PauseRCS.FinishLevel == 1)
            {
                PauseRCS.FinishLevel = 1;
                PauseRCS.GameOver = 0;
            }
        }

    }

    public static int CurrenSeason = 0;
}
