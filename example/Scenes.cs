// The game's scenes, built in code as their scene files would be: every object under the name the
// scripts find, with the links they read. Art is a blank placeholder; each sound is a short tone.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Builds the game's scenes in code: Register binds indices 0 to 6 and their names to builder
/// methods, once only. Each builder makes GameObjects through small helpers such as Obj, Add,
/// Label, Panel and Box, adds game scripts, and fills their public fields with the objects it just
/// made. The delivery levels and parking mode share LevelBase, Truck and LevelUi. Level varies only
/// a season number and a winter flag. The two parking layouts add just a start point, a finish
/// trigger and two fences at an offset. Camera rigs, the level UI and several effects are passed
/// through Engine.Prefab, and its result is what the scripts receive. TruckBed, the last class,
/// parents the cargo to the truck when it starts.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The flag is static, so it lasts across Play.Start restarts in the same process.
    /// </summary>
    static bool registered;

    public static void Register()
    {
        if (registered) return;
        registered = true;
        Engine.Register(0, "Menu", Menu);
        Engine.Register(1, "Garage", Garage);
        // The first number goes to the level manager's CurrentStateSeason. The second goes to
        // Pogoda's POGODA_TIME_YAER and sets its Random_hour.
        Engine.Register(2, "Level1", () => Level(10, 0));
        Engine.Register(3, "Level2", () => Level(20, 1));
        Engine.Register(4, "ParkingMode", ParkingMode);
        // Both layouts share one builder and differ only in the start point that every other
        // position is offset from.
        Engine.Register(5, "Parking1", () => ParkingLayout(new Vector3(10, 0, 0)));
        Engine.Register(6, "Parking2", () => ParkingLayout(new Vector3(-20, 0, 10)));
    }

    // ---------------------------------------------------------------- building blocks

    static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name);
        // worldPositionStays is false, so the x, y, z set next are offsets from the parent. For a
        // root object they are world coordinates.
        if (parent != null) go.transform.SetParent(parent, false);
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// Each call makes a new GameObject even when the name is already taken. Play.Find then reaches
    /// only the first object with that name.
    /// </summary>
    static T Add<T>(string name, Transform parent = null) where T : Component
    {
        return Obj(name, parent).AddComponent<T>();
    }

    static Text Label(string name, Transform parent, string text = "")
    {
        Text t = Add<Text>(name, parent);
        t.text = text;
        return t;
    }

    static Text[] Labels(string name, int count, Transform parent)
    {
        // Labels are numbered from 0, so Labels("MainText", 3, p) makes MainText0, MainText1 and
        // MainText2.
        return Enumerable.Range(0, count).Select(i => Label(name + i, parent)).ToArray();
    }

    static Image Picture(string name, Transform parent, Sprite sprite = null)
    {
        Image i = Add<Image>(name, parent);
        i.sprite = sprite;
        return i;
    }

    static Sprite[] Art(params string[] names)
    {
        // Each sprite has only a name, in the order given.
        return names.Select(n => new Sprite { name = n }).ToArray();
    }

    static AudioClip Tone(string name, float seconds, float hertz)
    {
        const int rate = 8000;
        // At 8000 samples a second the count truncates, so a 0.2 s click has 1600 samples.
        int count = (int)(seconds * rate);
        AudioClip clip = AudioClip.Create(name, count, 1, rate, false);
        // Each sample is a half-amplitude sine at the given pitch. At 880 Hz one period spans 8000
        // / 880, about 9.1 samples.
        clip.SetData(Enumerable.Range(0, count).Select(i => 0.5f * Mathf.Sin(2 * Mathf.PI * hertz * i / rate)).ToArray(), 0);
        return clip;
    }

    static AudioClip[] Songs(string name, int count)
    {
        // Numbering starts at 1, and clip i lasts 3 + i seconds at 110·i Hz. Songs("rock", 2)
        // gives rock1 at 4 s and 110 Hz, and rock2 at 5 s and 220 Hz.
        return Enumerable.Range(1, count).Select(i => Tone(name + i, 3f + i, 110f * i)).ToArray();
    }

    static AudioSource Sound(string name, Transform parent, AudioClip clip, bool playOnAwake = false, bool loop = false)
    {
        AudioSource a = Add<AudioSource>(name, parent);
        a.clip = clip;
        a.playOnAwake = playOnAwake;
        a.loop = loop;
        return a;
    }

    static CanvasGroup Panel(string name, Transform parent, bool active)
    {
        CanvasGroup g = Add<CanvasGroup>(name, parent);
        Animation a = g.gameObject.AddComponent<Animation>();
        // Each panel gets half-second clips under both spellings of the hide and show names, so a
        // clip is found whichever capitalization is asked for.
        foreach (string clip in new[] { "hide_panel", "show_panel", "Hide_Panel", "Show_Panel" })
            a.AddClip(new AnimationClip { length = 0.5f }, clip);
        // The active state is set last, after the clips are added, so an inactive panel still
        // carries them.
        g.gameObject.SetActive(active);
        return g;
    }

    static Slider Slide(string name, Transform parent)
    {
        return Add<Slider>(name, parent);
    }

    static BoxCollider Box(string name, Transform parent, Vector3 position, Vector3 size, bool trigger, string tag = "Untagged")
    {
        BoxCollider b = Add<BoxCollider>(name, parent);
        // Unlike Obj's local offsets, this is a world position, so a parented box lands at this
        // world point. Callers that want a local spot set localPosition afterwards.
        b.transform.position = position;
        b.size = size;
        b.isTrigger = trigger;
        b.tag = tag;
        return b;
    }

    static ParticleSystem Particles(string name, Transform parent = null)
    {
        return Add<ParticleSystem>(name, parent);
    }

    static Camera MainCamera(string name, Transform parent)
    {
        Camera c = Add<Camera>(name, parent);
        // The "MainCamera" tag is what Shows marks as "(main)". Mirror cameras made elsewhere
        // don't get it.
        c.tag = "MainCamera";
        c.gameObject.AddComponent<AudioListener>();
        return c;
    }

    // ---------------------------------------------------------------- 0 Menu

    static void Menu()
    {
        Camera cam = MainCamera("Main Camera", null);
        Obj("EventSystem").AddComponent<EventSystem>();
        Transform canvas = Obj("Canvas").transform;
        var menu = Obj("MenuManager").AddComponent<Menu_RCS>();
        menu.camera = cam;

        // Press-start, main and black-screen panels start active. GameModePanel, loadingPanel,
        // optionsPanel, the store panels and DostavkaLevels start hidden.
        menu.PressStartScreenPanel = Panel("PressStartScreenPanel", canvas, true);
        Label("PressStartText", menu.PressStartScreenPanel.transform, "PRESS START");
        menu.MainPanel = Panel("MainPanel", canvas, true);
        menu.GameModePanel = Panel("GameModePanel", canvas, false);
        menu.loadingPanel = Panel("loadingPanel", canvas, false);
        menu.optionsPanel = Panel("optionsPanel", canvas, false);
        menu.StorePanel = Panel("StorePanel", canvas, false);
        menu.StoreTanksPanel = Panel("StoreTanksPanel", canvas, false);
        menu.StoreSposobnostiPanel = Panel("StoreSposobnostiPanel", canvas, false);
        menu.DostavkaLevels = Panel("DostavkaLevels", canvas, false);
        // DostavkaLevels2 is active itself but sits under the hidden DostavkaLevels, so it appears
        // only when its parent is shown.
        menu.DostavkaLevels2 = Panel("DostavkaLevels2", menu.DostavkaLevels.transform, true);
        // Nine season panels, SesonPanel1 to SesonPanel9, are all made hidden under
        // DostavkaLevels.
        menu.SesonPanels = Enumerable.Range(1, 9).Select(i => Panel("SesonPanel" + i, menu.DostavkaLevels.transform, false)).ToArray();
        Transform options = menu.optionsPanel.transform;
        // Inside options, only graphics_panel starts active. The sound and control panels start
        // hidden.
        menu.graphics_panel = Panel("graphics_panel", options, true);
        menu.sound_panel = Panel("sound_panel", options, false);
        menu.control_panel = Panel("control_panel", options, false);
        menu.BlackScreen = Panel("BlackScreen", canvas, true);

        menu.MusicMenu = Sound("MusicMenu", null, Tone("menu_music", 30f, 220f), false, true);
        menu.click_sound = Tone("click", 0.2f, 880f);

        Transform sound = menu.sound_panel.transform;
        menu.AudioMusic_Toogle = Add<Toggle>("MusicToggle", sound);
        menu.AudioSound_Toogle = Add<Toggle>("SoundToggle", sound);
        menu.MusicScrollBar = Slide("MusicSlider", sound);
        menu.SoundScrollBar = Slide("SoundSlider", sound);

        Transform graphics = menu.graphics_panel.transform;
        menu.QUALITYSlider = Slide("QualitySlider", graphics);
        menu.V_SYNCSlider = Slide("VSyncSlider", graphics);
        menu.QUALITY_SHADOWSslider = Slide("ShadowsSlider", graphics);
        menu.QualityTextureSlider = Slide("AnisotropySlider", graphics);
        menu.TextureSizeSlider = Slide("TextureSizeSlider", graphics);
        menu.PostEffectGammaSlider = Slide("PostEffectSlider", graphics);
        menu.GrassSlider = Slide("GrassSlider", graphics);
        menu.MelkieObjGetSlider = Slide("SmallObjectsSlider", graphics);
        menu.ScreenRenderSlider = Slide("RenderSizeSlider", graphics);
        menu.ScreenRender = 10;
        menu.TextOtionsGraphicsUP = Labels("GraphicsValue", 7, graphics);

        Transform control = menu.control_panel.transform;
        menu.ControlImage = new[] { Picture("ArrowsImage", control), Picture("WheelImage", control), Picture("AccelerometerImage", control) };
        // These empty arrays make any loop over the field run zero times.
        menu.SETTING_PANELS_TYPE = new GameObject[0];
        menu.ButtonColors = new[] { "GraphicsButton", "SoundButton", "ControlButton" }.Select(n => Add<CanvasGroup>(n, options)).ToArray();

        Transform main = menu.MainPanel.transform;
        menu.RUS_ENG_sprite = Art("flag_english", "flag_russian");
        menu.RUS_ENG_IMAGE = Picture("LanguageButton", main);
        menu.TitleGame = new Text[0];
        menu.TextEng = Labels("MainText", 3, main);
        menu.TextOtions = Labels("OptionsText", 17, options);
        menu.TextOtionsGraphics = new Text[0];
        menu.TextGameMode = Labels("GameModeText", 5, menu.GameModePanel.transform);
        menu.TextDostavkaMode = Labels("DostavkaText", 11, menu.DostavkaLevels2.transform);
        menu.TextParkingMode = new Text[0];
        menu.TextFreeMode = new Text[0];
        // Every season panel gets its own SesonTitle and BackText with the same names, so
        // Play.Find reaches only the first panel's.
        menu.DostavkaTextSeson = menu.SesonPanels.Select(p => Label("SesonTitle", p.transform)).ToArray();
        menu.BackText = menu.SesonPanels.Select(p => Label("BackText", p.transform)).ToArray();

        menu.LevelDostavkaOpen = Art("level_closed", "level_open");
        // Range(2, 11) yields 2 to 12, so each of the first three seasons gets eleven images,
        // Se1Level2 to Se1Level12 and so on.
        menu.LevelS1Image = Enumerable.Range(2, 11).Select(i => Picture("Se1Level" + i, menu.SesonPanels[0].transform)).ToArray();
        menu.LevelS2Image = Enumerable.Range(2, 11).Select(i => Picture("Se2Level" + i, menu.SesonPanels[1].transform)).ToArray();
        menu.LevelS3Image = Enumerable.Range(2, 11).Select(i => Picture("Se3Level" + i, menu.SesonPanels[2].transform)).ToArray();
        // The fields LevelS4Image to LevelS9Image are looked up by name and each is set to an
        // empty Image array.
        foreach (string s in new[] { "4", "5", "6", "7", "8", "9" })
            typeof(Menu_RCS).GetField("LevelS" + s + "Image").SetValue(menu, new Image[0]);

        GameObject moneyPanel = Obj("MoneyPanel", main);
        AudioClip closed = Tone("closed", 0.3f, 150f);

        // Delivery levels bought with money, by scene index.
        Transform dostavka = menu.DostavkaLevels.transform;
        // Each pair is {scene index, price}: scene 2 (Level1) costs 0 and scene 3 (Level2) costs
        // 1000.
        int[][] levels = { new[] { 2, 0 }, new[] { 3, 1000 } };
        foreach (int[] l in levels)
        {
            Image button = Picture("SELECT_LEVEL" + l[0], dostavka);
            var select = button.gameObject.AddComponent<SELECT_LEVEL>();
            select.ID = l[0];
            select.Open_amount_money = l[1];
            select.Clip_Close = closed;
            select.ImageLevel = button;
            select.SpriteLevel = Art("level_open", "level_closed");
            select.TextMoneyLV = Label("PriceText", button.transform, l[1].ToString()).gameObject;
            // The number shown is the scene index minus one, so the button for scene 2 reads "1".
            select.TextNumbLv = Label("NumberText", button.transform, (l[0] - 1).ToString());
        }

        // Parking levels, each with its layout scene.
        Transform gameMode = menu.GameModePanel.transform;
        for (int id = 1; id <= 2; id++)
        {
            Image button = Picture("SELECT_LEVEL_PARKING" + id, gameMode);
            var select = button.gameObject.AddComponent<SELECT_LEVEL_PARKING>();
            select.ID = id;
            // "Parking1" and "Parking2" match the names registered for indices 5 and 6.
            select.NameLV_P = "Parking" + id;
            select.Clip_Close = closed;
            select.ImageLevel = button;
            select.SpriteLevel = Art("parking_open", "parking_closed");
            select.money_panel = moneyPanel;
            select.TextNumbLv = Label("NumberText", button.transform, id.ToString());
        }

        // Level buttons of the second delivery list.
        Transform dostavka2 = menu.DostavkaLevels2.transform;
        for (int id = 2; id <= 3; id++)
        {
            Image button = Picture("SelectLevel" + id, dostavka2);
            var select = button.gameObject.AddComponent<SelectLevel>();
            select.ID = id;
            select.Obj = button;
            // SelectLevel gets IDs 2 and 3, the same scene indices as the SELECT_LEVEL buttons,
            // each with an open and a closed sprite.
            select.ObjS = Art("level_open", "level_closed");
        }

        Obj("ScreenResolution").AddComponent<screenresolution>();
        var change = Obj("ChangePanelManager").AddComponent<ChangePanel>();
        change.PanelStart = menu.PressStartScreenPanel;
        change.MainPanel = menu.MainPanel;
    }

    // ---------------------------------------------------------------- 1 Garage

    static void Garage()
    {
        Camera cam = MainCamera("Main Camera", null);
        cam.transform.position = new Vector3(0, 5, -10);
        GameObject button = Box("CameraButton", cam.transform, Vector3.zero, new Vector3(1, 1, 0.2f), false).gameObject;
        // Box first puts the button at world zero. This local offset then moves it three units
        // along the camera's forward axis, so it follows the camera.
        button.transform.localPosition = new Vector3(0, 0, 3);

        var garage = Obj("GarageManager").AddComponent<Garage_Scr>();
        // Four car models, Car0 to Car3, each an object with a MeshRenderer.
        garage.Cars_Model = Enumerable.Range(0, 4).Select(i => Add<MeshRenderer>("Car" + i).gameObject).ToArray();

        GameObject carPivot = Obj("CarPivot");
        carPivot.AddComponent<PivotMyCar>();
        // The pivot sits under CarPivot, and the smooth camera follows the pivot.
        GameObject pivot = Obj("CameraPivot", carPivot.transform);
        var follow = cam.gameObject.AddComponent<SmoothCameraC>();
        follow.target = pivot.transform;

        var mode = Obj("CameraModeManager").AddComponent<MODE_CAMERA>();
        mode.Click_sound = Tone("click", 0.2f, 880f);
        mode.camera = cam.transform;
        mode.Camera_button = button;
        mode.Camera_PIVOT_ENTITY = pivot;
        mode.hide_objects = new[] { Obj("CabinLamp"), Obj("CabinDoor"), Obj("GarageWall") };
    }

    // ---------------------------------------------------------------- the truck, camera rigs and level UI

    static GameObject Truck(Transform parent)
    {
        // TruckBed looks the truck up by the name "ZIL131".
        GameObject truck = Obj("ZIL131", parent);
        Transform t = truck.transform;
        var body = truck.AddComponent<Rigidbody>();
        body.mass = 7000f;
        var car = truck.AddComponent<RCC_CarControllerV3>();
        BoxCollider hull = truck.AddComponent<BoxCollider>();
        // The hull box is 2.5 by 2 by 7, centred 1.5 up.
        hull.center = new Vector3(0, 1.5f, 0);
        hull.size = new Vector3(2.5f, 2f, 7f);

        // Each pair is {x, z}: a front axle at z 2.5 and two rear axles at z −1.5 and −3, with
        // wheels at x −1.1 and 1.1. They become Koleso1 to Koleso6, all at y 0.5.
        float[][] places = { new[] { -1.1f, 2.5f }, new[] { 1.1f, 2.5f }, new[] { -1.1f, -1.5f }, new[] { 1.1f, -1.5f }, new[] { -1.1f, -3f }, new[] { 1.1f, -3f } };
        WheelCollider[] wheels = places.Select((p, i) =>
        {
            WheelCollider w = Add<WheelCollider>("Koleso" + (i + 1), t);
            w.transform.localPosition = new Vector3(p[0], 0.5f, p[1]);
            w.radius = 0.5f;
            w.suspensionDistance = 0.3f;
            return w;
        }).ToArray();
        // TrigerFinish is a solid box, not a trigger. It sits one unit above the truck's origin.
        Box("TrigerFinish", t, Vector3.zero, Vector3.one, false).transform.localPosition = new Vector3(0, 1, 0);
        Obj("shadows", t);

        var water = truck.AddComponent<ManagerWaterDirt_WH_4>();
        water.Koleso = wheels.Select(w => w.transform).ToArray();
        // Six water and six water-dirt particle systems match the six wheels in Koleso by index.
        water.PS_WATER = Enumerable.Range(1, 6).Select(i => Particles("PS_WATER" + i, t)).ToArray();
        water.PS_WATER_DIRT = Enumerable.Range(1, 6).Select(i => Particles("PS_WATER_DIRT" + i, t)).ToArray();
        water.PS_DIRT = new ParticleSystem[0];
        water.PS_WATER_DIRT_SPLASH = new ParticleSystem[0];
        // Water sound plays on awake but at volume 0. Dirt sound loops but doesn't start on its
        // own.
        water.WaterAudio = Sound("WaterSound", t, Tone("water", 2f, 300f), true, true);
        water.WaterAudio.volume = 0f;
        water.DirtAudio = Sound("DirtSound", t, Tone("dirt", 2f, 120f), false, true);

        var dirt = truck.AddComponent<CarmatDirt>();
        dirt.Car = Add<MeshRenderer>("Body", t);
        // The chained assignment puts one material on both the body renderer and CarDirt, so a
        // change through either is seen by the other.
        dirt.CarDirt = dirt.Car.material = new Material { name = "dirt_body" };
        dirt.KolesoMat = Enumerable.Range(1, 3).Select(i => new Material { name = "dirt_wheels" + i }).ToArray();
        dirt.rcccar = car;

        var mass = truck.AddComponent<CenterMass>();
        mass.com = Obj("COM", t, 0, 0.8f, 0.3f).transform;

        var roll = truck.AddComponent<AntiRollBar>();
        // The anti-roll bar links the front pair, Koleso1 and Koleso2.
        roll.WheelL = wheels[0];
        roll.WheelR = wheels[1];

        var rul = truck.AddComponent<Control_rul>();
        rul.Rul = Obj("Rul", t, -0.5f, 2.2f, 2f);
        rul.Speed_rotate = 90f;

        truck.AddComponent<Collide_parking>();
        truck.AddComponent<LensFlareZilFares>().target = t;
        return truck;
    }

    static void Mirrors(Transform parent, out GameObject first, out GameObject second)
    {
        first = Add<Camera>("Camera_zerkalo", parent).gameObject;
        second = Add<Camera>("Camera_zerkalo2", parent).gameObject;
    }

    static GameObject DeliveryCamera(AudioSource ambient)
    {
        // The rig is CameraRCC, holding Pivot (one unit up) with Target inside it, and Camera (3
        // up, 10 back). Camera holds the tagged MainCamera, two mirror cameras and RainPos.
        GameObject rig = Obj("CameraRCC");
        rig.AddComponent<RCC_Camera>();
        var mode = rig.AddComponent<MODE_CAMERA1_ORIR>();
        GameObject pivot = Obj("Pivot", rig.transform, 0, 1, 0);
        mode.Camera_PIVOT_ENTITY = pivot;
        mode.hide_objects = new GameObject[0];
        Transform target = Obj("Target", pivot.transform).transform;

        GameObject camera = Obj("Camera", rig.transform, 0, 3, -10);
        var follow = camera.AddComponent<SmoothCameraC1_ORIR>();
        follow.target = target;
        follow.Camera_PIVOT_ENTITY = pivot;
        follow.Ambient = ambient;
        // Named "MainCamera" and tagged by MainCamera, this view is the one CameraKabina controls.
        Camera view = MainCamera("MainCamera", camera.transform);
        var kabina = view.gameObject.AddComponent<CameraKabina>();
        kabina.cam = view;
        Mirrors(camera.transform, out follow.CameraZerkalo, out follow.CameraZerkalo2);
        var rain = Obj("RainPos", camera.transform).AddComponent<posRain>();
        rain.Pivot = camera;
        rain.Y = 10f;
        return Engine.Prefab(rig);
    }

    static GameObject ParkingCamera(GameObject truck)
    {
        GameObject rig = Obj("CameraRCC");
        var follow = rig.AddComponent<SmoothCamera_ParkingMode>();
        follow.CameraOrbit = rig.AddComponent<SwipeRotationPlayer>();
        follow.playerCar = truck.transform;
        // The target is a child of the truck, so it moves with the truck. It is also the rig's
        // pivot entity.
        follow.target = Obj("CameraTarget", truck.transform).transform;
        follow.Camera_PIVOT_ENTITY = follow.target.gameObject;
        MainCamera("Camera", rig.transform);
        Mirrors(rig.transform, out follow.CameraZerkalo, out follow.CameraZerkalo2);
        follow.TexCMT = Label("TexCMT", rig.transform, "FREE LOOK").gameObject;
        follow.ButtonCameraPOV = Picture("ButtonCameraPOV", rig.transform).gameObject;
        return Engine.Prefab(rig);
    }

    static GameObject LevelUi(bool parking, GameObject grass, GameObject smallObjects, GameObject levelSounds)
    {
        GameObject ui = Obj("CanvasUI");
        Transform t = ui.transform;
        var pause = ui.AddComponent<PauseRCS>();
        pause.ParkingMode = parking;
        // The money range is 50–100 in parking and 100–200 in delivery, the same ranges the level
        // builders give the manager.
        pause.Money_level_min = parking ? 50 : 100;
        pause.Money_level_max = parking ? 100 : 200;
        pause.GameButtonsPanel = Panel("GameButtonsPanel", t, true);
        pause.PausePanel = Panel("PausePanel", t, true);
        pause.GameOverPanel = Panel("GameOverPanel", t, true);
        pause.FinishPanel = Panel("FinishPanel", t, true);
        pause.LoadingScreen = Panel("LoadingScreen", t, true);
        pause.BlackScreen = Panel("BlackScreen", t, true);
        Transform buttons = pause.GameButtonsPanel.transform;
        pause.SpPrivodCar = Art("drive_fwd", "drive_rwd", "drive_awd");
        pause.ImgPrivodCar = Picture("PrivodButton", buttons);
        pause.SpLightImage = Art("lights_off", "lights_near", "lights_far");
        pause.LightImage = Picture("LightButton", buttons);
        pause.ZerkaloKabina = Picture("ZerkaloKabina", t).gameObject;
        pause.Hud_Control = Obj("HUD", t);
        pause.GrassObjects = grass;
        pause.MelkieKObjects = smallObjects;
        pause.Audio_Sounds_Level = levelSounds;
        pause.ButtonFinishGameDostavka = Picture("ButtonFinishDostavka", pause.FinishPanel.transform).gameObject;
        pause.ButtonFinishGameParking = Picture("ButtonFinishParking", pause.FinishPanel.transform).gameObject;
        // There are eleven places for GameText0 to GameText10. Indices 0–3 and 9 go on the pause
        // panel, 4–5 on the finish panel, 6–8 on the game-over panel and 10 on the loading screen.
        Transform[] textPlaces = { pause.PausePanel.transform, pause.PausePanel.transform, pause.PausePanel.transform, pause.PausePanel.transform,
            pause.FinishPanel.transform, pause.FinishPanel.transform, pause.GameOverPanel.transform, pause.GameOverPanel.transform,
            pause.GameOverPanel.transform, pause.PausePanel.transform, pause.LoadingScreen.transform };
        pause.GameText = textPlaces.Select((p, i) => Label("GameText" + i, p)).ToArray();

        // The radio: RADIO_MANAGER plays, its panel shows.
        GameObject radioObject = Obj("RADIO_MANAGER", t);
        var radio = radioObject.AddComponent<RadioManager>();
        // RadioManager and PauseRCS share this one AudioSource.
        radio.audio = radioObject.AddComponent<AudioSource>();
        pause.RadioMR = radio.audio;
        radio.songsPopsa = Songs("electro", 2);
        radio.songsRock = Songs("rock", 2);
        radio.songsHiHop = Songs("breaks", 2);
        radio.songsAlternativa = Songs("alternativa", 1);
        radio.songsAmbient = Songs("ambient", 1);
        radio.ButtonOpenRadio = Picture("ButtonOpenRadio", t).gameObject;
        GameObject radioPanel = Obj("RadioShow", t);
        radio.RadioShow = radioPanel;
        radio.On_radio_but = Picture("RadioOn", radioPanel.transform).gameObject;
        radio.Off_radio_but = Picture("RadioOff", radioPanel.transform).gameObject;
        radio.NameMusic = Label("NameMusic", radioPanel.transform);
        radio.SliderVolumes = Slide("RadioVolume", radioPanel.transform);
        radio.ButtonPlayStop = Art("radio_play", "radio_pause");
        radio.ButtonPlay = Picture("ButtonPlay", radioPanel.transform);
        radio.TextNameRadioStance = Label("RadioStation", radioPanel.transform);
        var bars = radioObject.AddComponent<MusicVisulisation>();
        bars.RadioPiv = Picture("RadioPiv", radioPanel.transform);
        // The bar template is tagged "VisualR" and given to MusicVisulisation as its prefab.
        Image bar = Engine.Prefab(Obj("VisualBar")).AddComponent<Image>();
        bar.tag = "VisualR";
        bars.prefab = bar;
        radio.MV = bars;
        radio.MV2 = bars.RadioPiv.gameObject;

        // The music player with its on/off buttons and spectrum lines.
        GameObject music = Obj("MusicManager", t);
        music.AddComponent<AudioSource>();
        var player = music.AddComponent<MusicManagerS>();
        player.songs = Songs("song", 3);
        player.On_radio_but = Picture("MusicOn", t).gameObject;
        player.Off_radio_but = Picture("MusicOff", t).gameObject;
        // MusicOn starts shown and MusicOff hidden.
        player.Off_radio_but.SetActive(false);
        music.AddComponent<MusicSpectrumOne>();
        music.AddComponent<OnOffSounds_td>().Music_Listern = music;

        // Touch controls.
        GameObject rig = Obj("MobileControlRig", t);
        // The four driving buttons are made inactive. Steering goes through the horizontal scroll
        // axis.
        foreach (string n in new[] { "ButtonLeft", "ButtonRight", "ButtonGas", "ButtonBrake" }) Obj(n, rig.transform).SetActive(false);
        Obj("SteeringScroll", rig.transform).AddComponent<InputAxisScrollbar>().axis = "Horizontal";
        rig.AddComponent<MobileControlRig>();
        return Engine.Prefab(ui);
    }

    static LEVEL_MANAGER_TDCR2 LevelBase(out GameObject grass, out GameObject smallObjects, out AudioSource levelSounds)
    {
        // The ground is a 400 by 400 slab one unit thick, centred at −0.5, so its top is at y = 0.
        Box("Ground", null, new Vector3(0, -0.5f, 0), new Vector3(400, 1, 400), false);
        Light sun = Add<Light>("LightSun");
        sun.shadows = LightShadows.Hard;
        Add<Light>("LightReflect");
        grass = Obj("Grass_Objects");
        Obj("Grass", grass.transform, 3, 0, 3);
        smallObjects = Obj("MelkieObjects");
        Obj("Stones", smallObjects.transform, -3, 0, 5);
        // This looping source plays on awake. It becomes the delivery camera's Ambient and the
        // UI's level sounds.
        levelSounds = Sound("Sounds_level", null, Tone("birds", 5f, 660f), true, true);
        var manager = Obj("LEVEL_MANAGER").AddComponent<LEVEL_MANAGER_TDCR2>();
        manager.gameObject.AddComponent<GAME_MANAGER>();
        manager.gameObject.AddComponent<NewBehaviourScript>();
        manager.LightSun = sun;
        // The day and night ambient sounds are separate looping sources passed through
        // Engine.Prefab for the manager.
        manager.AmbientLevelSound_Camera = Engine.Prefab(Sound("AmbientLevelSound", null, Tone("wind", 4f, 180f), true, true).gameObject);
        manager.AmbientNightSound_Camera = Engine.Prefab(Sound("AmbientNightSound", null, Tone("crickets", 4f, 990f), true, true).gameObject);
        return manager;
    }

    // ---------------------------------------------------------------- 2.. delivery levels

    static void Level(int season, int winter)
    {
        LEVEL_MANAGER_TDCR2 manager = LevelBase(out GameObject grass, out GameObject smallObjects, out AudioSource levelSounds);
        manager.CurrentStateSeason = season;
        manager.Min_money = 100;
        manager.Max_money = 200;
        // TruckStart is at the origin, and the truck is built as a root object and passed through
        // Engine.Prefab.
        manager.Truck_Player_Pos = Obj("TruckStart").transform;
        manager.Truck_Player = Engine.Prefab(Truck(null));
        manager.CameraRCC = DeliveryCamera(levelSounds);
        manager.CANVAS_UI = LevelUi(false, grass, smallObjects, levelSounds.gameObject);
        manager.Grass_level = grass;

        // The cargo starts at (0, 2.5, −1). TruckBed then parents it to the truck and keeps that
        // world position.
        GameObject cargo = Obj("Gruz", null, 0, 2.5f, -1);
        cargo.AddComponent<TruckBed>();
        cargo.AddComponent<GruzGM>().Distance_gruz = 10f;
        Obj("GruzMarker").AddComponent<PositionOn>().Pivot = cargo;
        var lost = cargo.AddComponent<potera_gruza>();
        // Cargo loss is measured against TruckStart with the same 10-unit distance given to
        // GruzGM.
        lost.cars = new[] { manager.Truck_Player_Pos };
        lost.Distance_gruz = 10f;

        // The finish is 150 units along z from the start.
        GameObject finish = Obj("Finish", null, 0, 0, 150);
        finish.AddComponent<Finish>().Finish_object = Obj("FinishFlag", finish.transform);

        ParticleSystem smoke = Engine.Prefab(Particles("DieSmoke").gameObject).GetComponent<ParticleSystem>();
        // The smoke trigger is at x 40 and the drowning trigger at x −40, both 6 by 2 by 10. The
        // water surface for the drowning trigger sits 0.4 up at x −40.
        Box("Triger_die", null, new Vector3(40, 0, 0), new Vector3(6, 2, 10), true).gameObject.AddComponent<Triger_die>().PS = smoke;
        var drown = Box("Triger_die_wat", null, new Vector3(-40, 0, 0), new Vector3(6, 2, 10), true).gameObject.AddComponent<Triger_die_wat>();
        drown.PS = Engine.Prefab(Particles("WaterSplash").gameObject).GetComponent<ParticleSystem>();
        drown.PS2 = Engine.Prefab(Particles("WaterSplash2").gameObject).GetComponent<ParticleSystem>();
        drown.Water = Obj("WaterSurface", null, -40, 0.4f, 0).transform;
        // The water zone is at z 40 and the mud zone at z 70, both triggers. The kerb at (−20,
        // 0.1, 30) is a solid box 0.2 high.
        Box("WaterZone", null, new Vector3(0, 0.3f, 40), new Vector3(10, 2, 8), true).gameObject.AddComponent<WaterTriggers>();
        Box("MudZone", null, new Vector3(0, 0.2f, 70), new Vector3(10, 2, 8), true).gameObject.AddComponent<WaterDirtTrigger>();
        Box("Kerb", null, new Vector3(-20, 0.1f, 30), new Vector3(1, 0.2f, 2), false);

        // Sky, weather and what they drive.
        GameObject sky = Obj("Sky");
        sky.AddComponent<TOD_Sky>();
        sky.AddComponent<TOD_Weather>();
        MeshRenderer glass = Add<MeshRenderer>("Steklo");
        glass.material.name = "windscreen";
        var scroll = glass.gameObject.AddComponent<StekloRain>();
        scroll.Steklo = glass;
        scroll.StekloMat = glass.material;
        scroll.scrollSpeed = 0.5f;
        GameObject lightning = Add<Light>("Molny").gameObject;
        lightning.AddComponent<Dest>();
        var weather = sky.AddComponent<Pogoda>();
        weather.Random_hour = winter == 0 ? 1 : 0; // Level2 keeps its sky's hour, 12
        // The winter flag is passed on unchanged as the weather's season setting.
        weather.POGODA_TIME_YAER = winter;
        weather.Rain = Particles("Rain").gameObject;
        weather.Rain.SetActive(false);
        weather.Show = Particles("Snow").gameObject;
        weather.Sun = manager.LightSun;
        weather.Steklo = glass;
        weather.StekloTex = new[] { new Texture2D { name = "glass_clean" }, new Texture2D { name = "glass_rain" } };
        weather.Molny = Engine.Prefab(lightning).GetComponent<Light>();
        weather.ScriptRainsteklo = scroll;
        // Two lights tagged "Stolb" are added.
        for (int i = 1; i <= 2; i++) Add<Light>("Stolb" + i).tag = "Stolb";

        Obj("SkyBox").AddComponent<SkyBox_parent_cam>();
        Picture("SpotSprite", null).gameObject.AddComponent<SpotSprite>().transform.position = new Vector3(5, 3, 20);

        var zones = Obj("AIBrakeZones").AddComponent<RCC_AIBrakeZonesContainer>();
        for (int i = 1; i <= 2; i++)
        {
            // Zone i sits at x = 20·i with target speed 20·i: zone 1 at (20, 0, 20) with 20, zone
            // 2 at (40, 0, 20) with 40. Each is also added to the container's list.
            BoxCollider zone = Box("BrakeZone" + i, zones.transform, new Vector3(20 * i, 0, 20), new Vector3(8, 2, 12), true);
            zone.gameObject.AddComponent<RCC_AIBrakeZone>().targetSpeed = 20f * i;
            zones.brakeZones.Add(zone.transform);
        }
    }

    // ---------------------------------------------------------------- parking

    static void ParkingMode()
    {
        LEVEL_MANAGER_TDCR2 manager = LevelBase(out GameObject grass, out GameObject smallObjects, out AudioSource levelSounds);
        manager.Min_money = 50;
        manager.Max_money = 100;
        GameObject place = Obj("POSITION_CREATE_TRUCK");
        manager.Truck_Player_Pos = place.transform;
        // Here the truck is a child of POSITION_CREATE_TRUCK and isn't passed through
        // Engine.Prefab, so this same object is what the parking camera follows.
        GameObject truck = Truck(place.transform);
        manager.CameraRCC = ParkingCamera(truck);
        manager.CANVAS_UI = LevelUi(true, grass, smallObjects, levelSounds.gameObject);
        Obj("PARKING_MANAGER").AddComponent<LEVEL_PARKING_MANAGER>();
    }

    static void ParkingLayout(Vector3 start)
    {
        Obj("StartPosCar").transform.position = start;
        // The finish trigger is 30 ahead of the start and 1 up, 4 by 3 by 4. For Parking1,
        // starting at (10, 0, 0), it is at (10, 1, 30).
        BoxCollider zone = Box("FinishTrigerParking", null, start + new Vector3(0, 1, 30), new Vector3(4, 3, 4), true);
        zone.gameObject.AddComponent<FinishTrigerParking>().Finish_object = Obj("FinishMarker", zone.transform);
        // Fences at x ±4 from the start, centred 15 ahead and 30 long, line the lane from the
        // start to the finish. Both are tagged "Ograda".
        Box("Ograda1", null, start + new Vector3(-4, 1, 15), new Vector3(1, 2, 30), false, "Ograda");
        Box("Ograda2", null, start + new Vector3(4, 1, 15), new Vector3(1, 2, 30), false, "Ograda");
    }
}

// The truck's bed, as gravity and friction would hold it: the cargo rides on the truck that the level places.
public class TruckBed : MonoBehaviour
{
    /// <summary>
    /// The true flag keeps the cargo's world position, so its offset from the truck at the moment
    /// Start runs is kept. GameObject.Find returns the first active object named "ZIL131".
    /// </summary>
    void Start() { transform.SetParent(GameObject.Find("ZIL131").transform, true); }
}
