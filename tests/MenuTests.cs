// The menu, its level buttons and the garage, run through the example's commands.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Looked up on every access, so after a Game.Open or a scene change the tests read the menu
    /// component of the scene now loaded, not one held from an earlier scene.
    /// </summary>
    static Menu_RCS Menu { get { return Game.Get<Menu_RCS>("MenuManager"); } }
    /// <summary>
    /// The panel tests read a false result as that panel being hidden and a true one as shown.
    /// </summary>
    static bool On(string name) { return Game.Obj(name) != null; }

    // The menu as a player reaches it: past the start screen, then the named buttons, each panel change waited out.
    static void OpenMenu(string[] buttons, params (string, object)[] saved)
    {
        // The saved pairs go to Game.Open as the stored settings the menu scene starts with.
        Game.Open("Menu", saved);
        // Every click is followed by 32 frames, the wait the tests give each panel change:
        // PanelsGoWhereTheirButtonsSay finds the options panel still hidden after 28 frames and
        // shown after 32.
        Game.Do("click ChangePanelManager Select_Panel_PANELStart", "frames 32");
        // Buttons are pressed in array order, so a nested panel such as SOUND_SHOW_S needs
        // OPTIONS_BUTTON ahead of it.
        foreach (string b in buttons) Game.Do("click MenuManager " + b, "frames 32");
    }

    /// <summary>
    /// Gives the clip name of "One shot audio" only while that source is playing, else null, so a
    /// test has to check it before the clip ends, as the check right after OPTIONS_BUTTON does.
    /// </summary>
    static string Sound()
    {
        GameObject shot = Game.Obj("One shot audio");
        return shot != null && shot.GetComponent<AudioSource>().isPlaying ? shot.GetComponent<AudioSource>().clip.name : null;
    }

    [Fact]
    public void MenuOpensWithSavedSettingsAndFades()
    {
        // The values chosen here come back below: 0.4 and 0.6 on the two volume sliders, 4, 2, 1,
        // 2, 1, 5 on the six graphics sliders, and ControlTypes 2 as the one fully opaque control
        // image.
        Game.Open("Menu", ("Perevods", 1), ("Se1Level2", 1), ("AudioMusicOn", 1), ("AudioMusicVolume", 0.4f), ("AudioSoundVolume", 0.6f),
            ("QUALITYSET", 4f), ("V_SYNCS", 2f), ("QUALITY_SHADOWSs", 1f), ("QualityTextures", 2f), ("QUALITY_TextureSize", 1f),
            ("ScreenResolution", 5f), ("ControlTypes", 2));
        Menu_RCS m = Menu;
        // Perevods 1 is what gives the Russian start text; with nothing saved, StartTests reads
        // "START".
        Assert.Equal("СТАРТ", Game.Get<Text>("MainText0").text);
        // Se1Level2 set to 1 opens the first image and leaves the second closed;
        // DeleteSaveClosesSeasonLevels likewise opens LevelS3Image[5] with Se3Level7, so index 0
        // matches level 2 of a season.
        Assert.Equal(new[] { "level_open", "level_closed" }, m.LevelS1Image.Take(2).Select(i => i.sprite.name));
        Assert.Equal(new[] { 0.4f, 0.6f, 4, 2, 1, 2, 1, 5 }, new[] { m.MusicScrollBar, m.SoundScrollBar, m.QUALITYSlider, m.V_SYNCSlider,
            m.QUALITY_SHADOWSslider, m.QualityTextureSlider, m.TextureSizeSlider, m.ScreenRenderSlider }.Select(s => s.value));
        Assert.True(m.MusicMenu.isPlaying);
        Assert.Equal(0.4f, m.MusicMenu.volume);
        Assert.True(m.AudioMusic_Toogle.isOn);
        // AudioSoundOn was not saved, so the sound toggle starts off while the music toggle, saved
        // as 1, is on.
        Assert.False(m.AudioSound_Toogle.isOn);
        // QUALITYSET 4 and V_SYNCS 2 come straight through; QualityTextures 2 gives ForceEnable,
        // and QUALITY_TextureSize 1 gives masterTextureLimit 2, the slider and the limit summing
        // to 3 as in GraphicsSlidersSetQualityAndSave.
        Assert.Equal((4, 2, AnisotropicFiltering.ForceEnable, 2), (QualitySettings.GetQualityLevel(), QualitySettings.vSyncCount, QualitySettings.anisotropicFiltering, QualitySettings.masterTextureLimit));
        // The render sizes seen in these tests fit 50 + 5 × slider percent of 1280×720: slider 5
        // gives 75%, so 960×540; 6 gives 1024×576; 10 gives 1280×720.
        Assert.Equal((960, 540), (Screen.width, Screen.height));
        // Only the image at the ControlTypes index, here 2, is fully opaque; the other two sit at
        // 0.5.
        Assert.Equal(new[] { 0.5f, 0.5f, 1f }, m.ControlImage.Select(i => i.color.a));
        // After 30 frames the black screen is about half faded (alpha 0.4 to 0.6), and 32 frames
        // later it is gone, so the fade lasts roughly 60 frames.
        Game.Do("frames 30");
        Assert.InRange(Game.Get<CanvasGroup>("BlackScreen").alpha, 0.4f, 0.6f);
        Game.Do("frames 32");
        Assert.False(On("BlackScreen"));
        // Any log entry starting with "Exception" fails the test, even when every other check has
        // passed.
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void PanelsGoWhereTheirButtonsSay()
    {
        // AudioSoundOn 1 is saved so that the options click plays the click sound Sound() reads
        // below.
        Game.Open("Menu", ("AudioSoundOn", 1));
        Game.Do("frames 1");
        // After one frame only the start screen is up; the main panel waits for the start click.
        Assert.True(On("PressStartScreenPanel") && !On("MainPanel"));
        Game.Do("click ChangePanelManager Select_Panel_PANELStart", "frames 32");
        Assert.True(On("MainPanel") && !On("PressStartScreenPanel"));

        Game.Do("click MenuManager OPTIONS_BUTTON");
        Assert.Equal("click", Sound());
        // The click sound plays at once, but the panel swap lags: at 28 frames the main panel
        // still shows, and by 32 the options panel with its graphics subpanel has replaced it.
        Game.Do("frames 28");
        Assert.True(On("MainPanel") && !On("optionsPanel"));
        Game.Do("frames 4");
        Assert.True(On("optionsPanel") && On("graphics_panel") && !On("MainPanel"));
        // Each triple holds a tab button, the one subpanel it should leave visible and the index
        // of its fully opaque button colour; ending on GRAPHICS_SHOW_S brings the options panel
        // back to its opening tab.
        foreach (var (button, panel, lit) in new[] { ("SOUND_SHOW_S", "sound_panel", 1), ("CONTROL_SHOW_S", "control_panel", 2), ("GRAPHICS_SHOW_S", "graphics_panel", 0) })
        {
            Game.Do("click MenuManager " + button, "frames 32");
            // The visibility of all three subpanels is compared at once, so an extra panel left on
            // fails the check as surely as the wanted one missing.
            Assert.Equal(new[] { "graphics_panel", "sound_panel", "control_panel" }.Select(p => p == panel), new[] { "graphics_panel", "sound_panel", "control_panel" }.Select(On));
            Assert.Equal(Enumerable.Range(0, 3).Select(i => i == lit ? 1f : 0.5f), Menu.ButtonColors.Select(c => c.alpha));
        }

        // A round trip through the menu tree in which each step starts from the panel the step
        // before opened, so reordering the tuples changes what is tested.
        foreach (var (button, shown, hidden) in new[] {
            ("BACK_OPTIONS_BUTTON", "MainPanel", "optionsPanel"), ("START_BUTTON", "StorePanel", "MainPanel"),
            ("BACK_START_BUTTON", "MainPanel", "StorePanel"), ("GAME_MODE_BUTTON", "GameModePanel", "MainPanel"),
            ("SELECT_DOSTAVKA_LEVELS_BUTTON", "DostavkaLevels2", "GameModePanel"), ("SELECT_SESON_1", "SesonPanel1", "DostavkaLevels2"),
            ("back_SELECT_SESON_1", "DostavkaLevels2", "SesonPanel1"), ("BACK_SELECT_GAME_MODE_BUTTON", "GameModePanel", "DostavkaLevels"),
            ("BACK_GAME_MODE_BUTTON", "MainPanel", "GameModePanel") })
        {
            Game.Do("click MenuManager " + button, "frames 32");
            // The button name is the assert's message, so a failure names the step that failed.
            Assert.True(On(shown) && !On(hidden), button);
        }
    }

    [Fact]
    public void GraphicsSlidersSetQualityAndSave()
    {
        OpenMenu(new[] { "OPTIONS_BUTTON" });
        // Each slider value is set and then the matching MenuManager method is called, pairing
        // slider and handler the way the menu's UI does.
        Game.Do("set QualitySlider 2", "click MenuManager SELECT_QUALITY", "set VSyncSlider 0", "click MenuManager V_SYNC_CHNGE",
            "set ShadowsSlider 1", "click MenuManager SELECT_QUALITY_SHADOWS", "set AnisotropySlider 0", "click MenuManager ChangeQualityTexture",
            "set PostEffectSlider 1", "click MenuManager SELECT_POSTEFFECT_GAMMA", "set TextureSizeSlider 3", "click MenuManager ChangeTextureSize");
        // TextureSizeSlider 3 gives masterTextureLimit 0; the set that follows moves the slider to
        // 0 and expects limit 3.
        Assert.Equal(0, QualitySettings.masterTextureLimit);
        Game.Do("set TextureSizeSlider 0", "click MenuManager ChangeTextureSize", "set RenderSizeSlider 5", "click MenuManager ChangeResolution");
        Assert.Equal((2, 0, AnisotropicFiltering.Disable, 3), (QualitySettings.GetQualityLevel(), QualitySettings.vSyncCount, QualitySettings.anisotropicFiltering, QualitySettings.masterTextureLimit));
        // RenderSizeSlider 5 gives 960×540 and the label 75%.
        Assert.Equal((960, 540, "75%"), (Screen.width, Screen.height, Game.Get<Text>("GraphicsValue5").text));
        // The −1 default makes an unsaved key fail instead of reading as 0, which matters for the
        // expected zeros of V_SYNCS, QualityTextures and QUALITY_TextureSize.
        Assert.Equal(new[] { 2f, 0, 1, 0, 1, 0, 5 }, new[] { "QUALITYSET", "V_SYNCS", "QUALITY_SHADOWSs", "QualityTextures", "PostEffectGammaa",
            "QUALITY_TextureSize", "ScreenResolution" }.Select(k => PlayerPrefs.GetFloat(k, -1)));
    }

    [Fact]
    public void SoundTogglesAndVolumesPlayAndSave()
    {
        // SOUND_SHOW_S is pressed from the options panel, so OPTIONS_BUTTON comes first.
        OpenMenu(new[] { "OPTIONS_BUTTON", "SOUND_SHOW_S" });
        AudioSource music = Menu.MusicMenu;
        Game.Do("set MusicSlider 0.3", "click MenuManager MusicVolume", "set SoundSlider 0.7", "click MenuManager SoundVolume");
        // The music volume reaches both the playing source and PlayerPrefs; the sound volume is
        // checked in PlayerPrefs alone.
        Assert.Equal((0.3f, 0.3f, 0.7f), (music.volume, PlayerPrefs.GetFloat("AudioMusicVolume"), PlayerPrefs.GetFloat("AudioSoundVolume")));
        // The same method handles both directions: only the toggle state set before each click
        // differs, and the playing state and saved flags follow it.
        Game.Do("set MusicToggle on", "click MenuManager MUSIC_TOOGLE_ON", "set SoundToggle on", "click MenuManager SOUND_TOOGLE_ON");
        Assert.True(music.isPlaying);
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("AudioMusicOn"), PlayerPrefs.GetInt("AudioSoundOn")));
        Game.Do("set MusicToggle off", "click MenuManager MUSIC_TOOGLE_ON", "set SoundToggle off", "click MenuManager SOUND_TOOGLE_ON");
        Assert.False(music.isPlaying);
        // With −1 as the default, these asserts prove a 0 was written rather than the key being
        // absent.
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("AudioMusicOn", -1), PlayerPrefs.GetInt("AudioSoundOn", -1)));
    }

    [Fact]
    public void ControlTypeHighlightsItsImageAndSaves()
    {
        OpenMenu(new[] { "OPTIONS_BUTTON", "CONTROL_SHOW_S" });
        // Counting down from 2 to 0 puts the highlight on every image in turn, and each click must
        // leave just that image opaque and save its index.
        for (int type = 2; type >= 0; type--)
        {
            Game.Do("click MenuManager ChangeControl " + type);
            Assert.Equal(Enumerable.Range(0, 3).Select(i => i == type ? 1f : 0.5f), Menu.ControlImage.Select(i => i.color.a));
            Assert.Equal(type, PlayerPrefs.GetInt("ControlTypes", -1));
        }
    }

    [Fact]
    public void LanguageSwitchesEachClick()
    {
        // Perevods 1 starts the menu in Russian, so the first click switches to English.
        OpenMenu(new string[0], ("Perevods", 1));
        // Three clicks show that the switch alternates rather than setting one language: English,
        // Russian, English, with Perevods saved as 0, 1, 0.
        foreach (var (start, sprite, saved) in new[] { ("START", "flag_english", 0), ("СТАРТ", "flag_russian", 1), ("START", "flag_english", 0) })
        {
            Game.Do("click MenuManager Change_Perevod", "frames 20");
            Assert.Equal((start, sprite, saved), (Game.Get<Text>("MainText0").text, Menu.RUS_ENG_IMAGE.sprite.name, PlayerPrefs.GetInt("Perevods")));
            // TextOtions[16] is an options label, checked so that the switch is seen to reach the
            // options texts as well as the main panel.
            Assert.Equal(start == "START" ? "BACK" : "НАЗАД", Menu.TextOtions[16].text);
        }
        // The run ends in English, so the game-mode title reads in English.
        Assert.Equal("SELECT GAME MODE", Menu.TextGameMode[0].text);
    }

    [Fact]
    public void LevelButtonsLoadOpenLevelsOnly()
    {
        OpenMenu(new[] { "GAME_MODE_BUTTON" });
        Game.Do("click MenuManager LevelButtonSTART Level1", "frames 32");
        Assert.True(On("loadingPanel") && !On("GameModePanel"));
        // After 32 frames the loading panel has replaced the game-mode panel while Menu is still
        // the loaded scene; Level1 arrives only after 30 more frames.
        Assert.Equal("Menu", Engine.LoadedScenes);
        Game.Do("frames 30");
        Assert.Equal("Level1", Engine.LoadedScenes);

        // Opened again with no saved keys, so level 2 of season one is closed.
        OpenMenu(new string[0]);
        Game.Do("click MenuManager LEVEL_SE1_LV2 Level2", "frames 1");
        // A closed level button loads nothing, while level 1 needs no saved key and loads after
        // one frame.
        Assert.Equal("Menu", Engine.LoadedScenes);
        Game.Do("click MenuManager LEVEL_SE1_LV1", "frames 1");
        Assert.Equal("Level1", Engine.LoadedScenes);

        // With Se1Level2 saved as 1 the same click now loads Level2, so the saved key alone
        // decides.
        OpenMenu(new string[0], ("Se1Level2", 1));
        Game.Do("click MenuManager LEVEL_SE1_LV2 Level2", "frames 1");
        Assert.Equal("Level2", Engine.LoadedScenes);

        OpenMenu(new string[0]);
        // The garage is given 62 frames, the 32 plus 30 that Level1 needed above.
        Game.Do("click MenuManager LOADING_GARAGE Garage", "frames 62");
        Assert.Equal("Garage", Engine.LoadedScenes);
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void DeleteSaveClosesSeasonLevels()
    {
        // Keys from all three seasons are saved so the reset can be seen on each.
        OpenMenu(new string[0], ("Se1Level2", 1), ("Se2Level12", 1), ("Se3Level7", 1));
        Assert.Equal(("level_open", "level_open"), (Menu.LevelS1Image[0].sprite.name, Menu.LevelS3Image[5].sprite.name));
        Game.Do("click MenuManager DELETE_SAVE");
        // Each key must read 0, not the −1 default, so the reset stores zeros rather than deleting
        // the keys.
        Assert.All(new[] { "Se1Level2", "Se2Level12", "Se3Level7" }, k => Assert.Equal(0, PlayerPrefs.GetInt(k, -1)));
        // Distinct over every season's images leaves a single name only when all of them show
        // closed.
        Assert.Equal(new[] { "level_closed" }, Menu.LevelS1Image.Concat(Menu.LevelS2Image).Concat(Menu.LevelS3Image).Select(i => i.sprite.name).Distinct());
        Game.Do("click MenuManager LEVEL_SE1_LV2 Level2", "frames 1");
        Assert.Equal("Menu", Engine.LoadedScenes);
    }

    [Fact]
    public void ExitEndsTheProgram()
    {
        OpenMenu(new string[0]);
        // Play.Run gives false here, as it does for "quit" in StartTests, where an unknown button
        // gives true; the engine records the quit request.
        Assert.False(Play.Run("click MenuManager EXIT_TO_OS"));
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void DeliveryLevelOpensWithEnoughMoney()
    {
        // Moneyall 500 is not enough to open delivery level 3; the 1500 below is.
        OpenMenu(new[] { "GAME_MODE_BUTTON", "SELECT_DOSTAVKA_LEVELS_BUTTON" }, ("Moneyall", 500));
        Assert.Equal("level_closed", Game.Get<Image>("SELECT_LEVEL3").sprite.name);
        Assert.True(On("PriceText"));
        // A closed level click plays the closed sound and stays in Menu.
        Game.Do("click SELECT_LEVEL3 SELECT_LEVELS", "frames 1");
        Assert.Equal(("closed", "Menu"), (Sound(), Engine.LoadedScenes));

        OpenMenu(new[] { "GAME_MODE_BUTTON", "SELECT_DOSTAVKA_LEVELS_BUTTON" }, ("Moneyall", 1500));
        // With 1500 the button shows open while LEVEL3 is still stored as 0, so the opening comes
        // from the money, not from that key.
        Assert.Equal(("level_open", 0), (Game.Get<Image>("SELECT_LEVEL3").sprite.name, PlayerPrefs.GetInt("LEVEL3", -1)));
        // ParkingModes is forced true first, so the delivery start can be seen clearing it.
        LEVEL_MANAGER_TDCR2.ParkingModes = true;
        Game.Do("click SELECT_LEVEL3 SELECT_LEVELS", "frames 1");
        Assert.Equal("Level2", Engine.LoadedScenes);
        Assert.False(LEVEL_MANAGER_TDCR2.ParkingModes);
    }

    [Fact]
    public void ParkingLevelLoadsWithItsLayout()
    {
        OpenMenu(new[] { "GAME_MODE_BUTTON" });
        Assert.Equal("parking_closed", Game.Get<Image>("SELECT_LEVEL_PARKING2").sprite.name);
        Game.Do("click SELECT_LEVEL_PARKING2 SELECT_LEVELS_PARKING", "frames 1");
        Assert.Equal(("closed", "Menu"), (Sound(), Engine.LoadedScenes));
        // Parking 1 loads ParkingMode with Parking1 added, as the combined LoadedScenes string
        // shows, and sets ParkingModes.
        Game.Do("click SELECT_LEVEL_PARKING1 SELECT_LEVELS_PARKING", "frames 3");
        Assert.Equal("ParkingMode + Parking1", Engine.LoadedScenes);
        Assert.True(LEVEL_MANAGER_TDCR2.ParkingModes);
    }

    [Fact]
    public void BackFromAParkingGameKeepsTheRenderSizeAndStartsADeliveryLevel()
    {
        // ScreenResolution 6, which gives 1024×576, is saved so it can be checked after a trip
        // into a parking game and back.
        OpenMenu(new[] { "GAME_MODE_BUTTON" }, ("ScreenResolution", 6f));
        Game.Do("click SELECT_LEVEL_PARKING1 SELECT_LEVELS_PARKING", "frames 3", "click RCCCanvasUI LoadMenu", "frames 1");
        Assert.Equal((1024, 576), (Screen.width, Screen.height));
        // Back in the menu the start screen is passed again, and RenderSizeSlider 10 raises the
        // size to 1280×720.
        Game.Do("click ChangePanelManager Select_Panel_PANELStart", "frames 32", "click MenuManager OPTIONS_BUTTON", "frames 32",
            "set RenderSizeSlider 10", "click MenuManager ChangeResolution");
        Assert.Equal((1280, 720), (Screen.width, Screen.height));
        // A delivery level started after a parking game must still create ZIL131 and log no
        // exception, so parking state left over would show here.
        Game.Do("click MenuManager LevelButtonSTART Level1", "frames 62");
        Assert.Equal("Level1", Engine.LoadedScenes);
        Assert.NotNull(Game.Obj("ZIL131"));
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void SelectLevelLoadsAnOpenLevel()
    {
        OpenMenu(new[] { "GAME_MODE_BUTTON", "SELECT_DOSTAVKA_LEVELS_BUTTON" });
        // SelectLevel3 is closed, so nothing loads and GAME_ID stays 0; SelectLevel2 loads Level1
        // and sets GAME_ID to 3.
        Game.Do("click SelectLevel3 SELECT_LEVEL", "frames 1");
        Assert.Equal(("Menu", 0), (Engine.LoadedScenes, Menu_RCS.GAME_ID));
        Game.Do("click SelectLevel2 SELECT_LEVEL", "frames 1");
        Assert.Equal(("Level1", 3), (Engine.LoadedScenes, Menu_RCS.GAME_ID));
    }

    [Fact]
    public void GarageCarChoiceWrapsShowsAndSaves()
    {
        // SelectCar 2 leaves Car2 as the only car shown after 20 frames.
        Game.Open("Garage", ("SelectCar", 2));
        string[] cars = { "Car0", "Car1", "Car2", "Car3" };
        Game.Do("frames 20");
        Assert.Equal(new[] { "Car2" }, cars.Where(On));
        // Three PREV_CAR clicks from 2 go to 1, then 0, then wrap to 3, the last of the four cars.
        Game.Do("click GarageManager PREV_CAR", "frames 1", "click GarageManager PREV_CAR", "frames 1", "click GarageManager PREV_CAR", "frames 20");
        Assert.Equal(new[] { "Car3" }, cars.Where(On));
        // NEXT_CAR from 3 wraps to 0, and SelectCarsModel saves that 0 as SelectCar.
        Game.Do("click GarageManager NEXT_CAR", "frames 20", "click GarageManager SelectCarsModel");
        Assert.Equal(new[] { "Car0" }, cars.Where(On));
        Assert.Equal(0, PlayerPrefs.GetInt("SelectCar", -1));
        Game.Do("click GarageManager BACK_MENU", "frames 1");
        Assert.Equal("Menu", Engine.LoadedScenes);
    }

    [Fact]
    public void GarageCameraButtonCyclesModes()
    {
        Game.Open("Garage");
        // A click at screen centre (640, 360) moves CAMERA_MODE1 to 1 with the click sound; one at
        // (100, 100) leaves it at 1.
        Game.Do("frames 2", "mouse 640 360");
        Assert.Equal((1, "click"), (MODE_CAMERA.CAMERA_MODE1, Sound()));
        Game.Do("frames 2", "mouse 100 100");
        Assert.Equal(1, MODE_CAMERA.CAMERA_MODE1);
        Transform pivot = Game.Obj("CameraPivot").transform;
        // In mode 1 the pivot sits at local (−1, 3.8, 4.5), the camera stands on it, and the cabin
        // lamp and door are shown while the garage wall is hidden.
        Assert.Equal(new Vector3(-1f, 3.8f, 4.5f), pivot.localPosition);
        Assert.Equal(pivot.position, Camera.main.transform.position);
        Assert.Equal(new[] { true, true, false }, new[] { "CabinLamp", "CabinDoor", "GarageWall" }.Select(On));
        // Eleven more centre clicks from mode 1 reach 12, which reads as 0, so the garage camera
        // counts its modes modulo 12.
        for (int i = 0; i < 11; i++) Game.Do("mouse 640 360");
        Assert.Equal(0, MODE_CAMERA.CAMERA_MODE1);
        Game.Do("frames 2");
        // Mode 0 puts the pivot at (0, 5, −4) and shows the wall, with the cabin parts hidden.
        Assert.Equal(new Vector3(0, 5, -4), pivot.localPosition);
        Assert.Equal(new[] { false, false, true }, new[] { "CabinLamp", "CabinDoor", "GarageWall" }.Select(On));
    }
}
