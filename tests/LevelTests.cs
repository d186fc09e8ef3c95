/*
 * Runs Level1 through the Game helper, mostly opened directly and once reached from the menu. Each
 * test sets saved preferences in Game.Open, feeds text commands (clicks, keys, object moves, frame
 * counts) and then asserts on the game's statics, PlayerPrefs, object placement, UI panels and
 * Engine.Log. Game.Open clears every writable static field of the game's assembly and deletes the
 * prefs file before loading, so a test can call it twice and start clean each time. Frame counts
 * give delayed effects such as fades, panels and scene loads time to happen.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Looked up anew on each call rather than cached, since a restart or scene load replaces the
    /// canvas object the component lives on.
    /// </summary>
    static PauseRCS Ui() { return Game.Get<PauseRCS>("RCCCanvasUI"); }
    /// <summary>
    /// Uses activeInHierarchy, so a panel under an inactive parent counts as hidden; single objects
    /// toggled by the UI are checked with activeSelf instead.
    /// </summary>
    static bool Shown(Component c) { return c.gameObject.activeInHierarchy; }
    /// <summary>
    /// Any Engine.Log line beginning with Exception fails the test; tests call this last so every
    /// frame run before it is covered.
    /// </summary>
    static void NoExceptions() { Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception")); }

    [Fact]
    public void LevelSetUpFromTheMenuSettings()
    {
        // ControlTypes 1 must become SteeringWheel in RCC_Settings; the silent-level test checks
        // that 2 becomes Gyro. The 70 frames cover the menu's move into Level1.
        Game.Open("Menu", ("ControlTypes", 1), ("AudioSoundVolume", 0.5f));
        Game.Do("click MenuManager LevelButtonSTART Level1", "frames 70");
        Assert.Equal(RCC_Settings.MobileController.SteeringWheel, RCC_Settings.Instance.mobileController);
        Assert.NotNull(Game.Obj("RCCCanvasUI"));
        Assert.NotNull(Game.Obj("MainCameraGame"));
        Assert.Equal(Game.Obj("TruckStart").transform.position, Game.Obj("ZIL131").transform.position);
        // The level's money is only known to fall in 100 to 199, so later tests read
        // Money_Level_current back instead of assuming a fixed amount.
        Assert.InRange(LEVEL_MANAGER_TDCR2.Money_Level_current, 100, 199);
        Transform camera = Game.Obj("Camera").transform;
        Assert.Equal(camera, Game.Obj("RADIO_MANAGER").transform.parent);
        Assert.Equal(Vector3.zero, Game.Obj("RADIO_MANAGER").transform.localPosition);
        Assert.NotNull(Game.Obj("Grass_Objects"));
        Assert.NotNull(Game.Obj("Sounds_level"));
        // A volume between 0 and 1 still brings the ambient sounds.
        Assert.Equal(camera, Game.Obj("AmbientLevelSound(Clone)").transform.parent);
        Assert.True(Game.Get<AudioSource>("AmbientNightSound(Clone)").isPlaying);
        NoExceptions();
    }

    [Fact]
    public void SilentLevelHasNoLevelOrAmbientSounds()
    {
        // Opens Level1 directly, skipping the menu; with a volume of 0 neither Sounds_level nor
        // either ambient clone is created, unlike the 0.5 case above.
        Game.Open("Level1", ("ControlTypes", 2), ("AudioSoundVolume", 0f));
        Game.Do("frames 2");
        Assert.Equal(RCC_Settings.MobileController.Gyro, RCC_Settings.Instance.mobileController);
        Assert.Null(Game.Obj("Sounds_level"));
        Assert.Null(Game.Obj("AmbientLevelSound(Clone)"));
        Assert.Null(Game.Obj("AmbientNightSound(Clone)"));
    }

    [Fact]
    public void LevelUiTakesLanguageGraphicsAndAsksForTheAd()
    {
        // Each saved value maps to one assertion below: Perevods 1 gives the Russian pause text,
        // QUALITYSET 2 gives quality level 2, QUALITY_SHADOWSs 0 gives LightShadows.None,
        // QUALITY_TextureSize 0 gives a texture limit of 3, and ReShow 3 logs Appodeal.show(3)
        // exactly once and resets ReShow to 0.
        Game.Open("Level1", ("Perevods", 1), ("QUALITYSET", 2f), ("QUALITY_SHADOWSs", 0f), ("QUALITY_TextureSize", 0f), ("ReShow", 3));
        Game.Do("frames 30");
        PauseRCS ui = Ui();
        Assert.Equal("ПАУЗА", ui.GameText[0].text);
        Assert.True(ui.ButtonFinishGameDostavka.activeSelf);
        Assert.False(ui.ButtonFinishGameParking.activeSelf);
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.Equal(LightShadows.None, Game.Get<Light>("LightSun").shadows);
        Assert.Equal(3, QualitySettings.masterTextureLimit);
        Assert.Single(Engine.Log, l => l.StartsWith("Appodeal.show(3)"));
        // A default of -1 makes a missing key fail, so this proves ReShow was written back as 0
        // rather than deleted.
        Assert.Equal(0, PlayerPrefs.GetInt("ReShow", -1));
        // After 30 frames the black screen is only partly faded; 100 more frames must remove the
        // BlackScreen object entirely.
        Assert.InRange(ui.BlackScreen.alpha, 0.5f, 0.9f);
        Game.Do("frames 100");
        Assert.Null(Game.Obj("BlackScreen"));
        NoExceptions();
    }

    [Fact]
    public void TextureSizeMapsAsInTheMenu()
    {
        // Sizes 3, 2 and 1 give limits 0, 1 and 2, and the test above gives 0 to 3, so the limit
        // is 3 minus the size. Game.Open inside the loop restarts the level for each pair.
        foreach (var (size, limit) in new[] { (3f, 0), (2f, 1), (1f, 2) })
        {
            Game.Open("Level1", ("QUALITY_TextureSize", size));
            Game.Do("frames 1");
            Assert.Equal(limit, QualitySettings.masterTextureLimit);
        }
    }

    [Fact]
    public void EscapePausesAndResumes()
    {
        Game.Open("Level1");
        // The first Escape pauses (timeScale 0, PausePanel shown, audio paused) and the second
        // undoes all three; the ResumeGame button must restore the same state and also bring back
        // GameButtonsPanel.
        Game.Do("frames 2", "key Escape");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Shown(Ui().PausePanel));
        Assert.True(AudioListener.pause);
        Game.Do("key Escape");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Shown(Ui().PausePanel));
        Assert.False(AudioListener.pause);
        Game.Do("key Escape", "click RCCCanvasUI ResumeGame");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Shown(Ui().GameButtonsPanel));
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void DriveTypeCyclesWithItsIcon()
    {
        Game.Open("Level1");
        Game.Do("frames 1");
        var car = Game.Get<RCC_CarControllerV3>("ZIL131");
        // Each click advances the drive type one step, so the tuples must list the types in the
        // order the button cycles through them; the sprite name is checked alongside so the icon
        // stays in step with the car.
        foreach (var (type, icon) in new[] { (RCC_CarControllerV3.WheelType.RWD, "drive_rwd"), (RCC_CarControllerV3.WheelType.AWD, "drive_awd"), (RCC_CarControllerV3.WheelType.FWD, "drive_fwd") })
        {
            Game.Do("click RCCCanvasUI ChangePrivodCar");
            Assert.Equal(type, car._wheelTypeChoise);
            Assert.Equal(icon, Ui().ImgPrivodCar.sprite.name);
        }
    }

    [Fact]
    public void CabinMirrorsGoOnAndOff()
    {
        Game.Open("Level1");
        Game.Do("frames 1");
        PauseRCS ui = Ui();
        Assert.False(ui.ZerkaloCamera.activeSelf);
        // ChangeCameraModePOV toggles the cabin mirror and its camera together: the first click
        // shows both, the second hides both again.
        Game.Do("click RCCCanvasUI ChangeCameraModePOV");
        Assert.True(ui.ZerkaloKabina.activeSelf);
        Assert.True(ui.ZerkaloCamera.activeSelf);
        Game.Do("click RCCCanvasUI ChangeCameraModePOV");
        Assert.False(ui.ZerkaloKabina.activeSelf);
        Assert.False(ui.ZerkaloCamera.activeSelf);
    }

    [Fact]
    public void HeadlightIconCycles()
    {
        Game.Open("Level1");
        Game.Do("frames 1");
        // Three clicks run the headlight icon through near, far and off, so the loop also shows
        // the cycle returns to off.
        foreach (string icon in new[] { "lights_near", "lights_far", "lights_off" })
        {
            Game.Do("click RCCCanvasUI LightSprite");
            Assert.Equal(icon, Ui().LightImage.sprite.name);
        }
    }

    [Fact]
    public void FinishShowsTheFinishPanel()
    {
        Game.Open("Level1");
        // With ZIL131 and Gruz moved near z 149, FinishLevel must become 1 within 80 frames; the
        // FinishPanel appears only after 130 more, with the game paused.
        Game.Do("frames 1", "move ZIL131 0 0 149", "move Gruz 0 2.5 148", "frames 80");
        Assert.Equal(1, PauseRCS.FinishLevel);
        Game.Do("frames 130");
        Assert.True(Shown(Ui().FinishPanel));
        Assert.False(Shown(Ui().GameOverPanel));
        Assert.Equal(0f, Time.timeScale);
        NoExceptions();
    }

    [Fact]
    public void CargoLostAndDeathZonesEndTheGame()
    {
        Game.Open("Level1");
        // Moving Gruz to z -20 sets GameOver within 50 frames; the GameOverPanel needs 200 further
        // frames to show.
        Game.Do("frames 1", "move Gruz 0 2.5 -20", "frames 50");
        Assert.Equal(1, PauseRCS.GameOver);
        Game.Do("frames 200");
        Assert.True(Shown(Ui().GameOverPanel));

        Game.Open("Level1");
        // Koleso2 at x 40 puts DieSmoke at the truck's position (2, 0, 5) without ending the game;
        // Koleso3 at x -40 puts WaterSplash 0.4 up and 3.5 further along z (2, 0.4, 8.5) and
        // WaterSplash2 0.4 up at the truck's z, again with GameOver still 0.
        Game.Do("frames 1", "move ZIL131 2 0 5", "move Koleso2 40 0.5 0", "frames 2");
        Assert.Equal(0, PauseRCS.GameOver);
        Assert.Equal(new Vector3(2, 0, 5), Game.Obj("DieSmoke(Clone)").transform.position);
        Game.Do("move Koleso3 -40 0.5 0", "frames 2");
        Assert.Equal(new Vector3(2, 0.4f, 8.5f), Game.Obj("WaterSplash(Clone)").transform.position);
        Assert.Equal(new Vector3(2, 0.4f, 5), Game.Obj("WaterSplash2(Clone)").transform.position);
        Assert.Equal(0, PauseRCS.GameOver);
        // Koleso1 in a death zone while the truck stands at the finish: game over wins.
        Game.Do("move ZIL131 0 0 149", "move Gruz 0 2.5 148", "move Koleso1 40 0.5 0", "frames 2");
        Assert.Equal(1, PauseRCS.GameOver);
        // On game over the game camera is disabled and the shadows object removed at once, before
        // any panel shows.
        Assert.False(Game.Get<RCC_Camera>("MainCameraGame").enabled);
        Assert.Null(Game.Obj("shadows"));
        Game.Do("frames 250");
        // Though the truck stood at the finish, FinishLevel stays 0 and only the GameOverPanel
        // shows.
        Assert.Equal(0, PauseRCS.FinishLevel);
        Assert.True(Shown(Ui().GameOverPanel));
        Assert.False(Shown(Ui().FinishPanel));
        NoExceptions();
    }

    [Fact]
    public void SaveLevelAddsMoneyOpensSeasonAndReturnsToMenu()
    {
        Game.Open("Level1", ("Moneyall", 900));
        // SaveLEVEL 1 loads the menu within one frame and adds the level's money to the saved 900.
        Game.Do("frames 1", "click RCCCanvasUI SaveLEVEL 1", "frames 1");
        Assert.Equal("Menu", Engine.LoadedScenes);
        Assert.Equal(900 + LEVEL_MANAGER_TDCR2.Money_Level_current, PlayerPrefs.GetInt("Moneyall", 0));
        // A default of 1 makes a missing key fail, so DostavkaSeson2 must have been written as 0.
        Assert.Equal(0, PlayerPrefs.GetInt("DostavkaSeson2", 1));
        // Walks the menu to the delivery level list, with 40 frames per step for its panels, to
        // see that level 3 now shows as open.
        Game.Do("click ChangePanelManager Select_Panel_PANELStart", "frames 40", "click MenuManager GAME_MODE_BUTTON", "frames 40",
            "click MenuManager SELECT_DOSTAVKA_LEVELS_BUTTON", "frames 40");
        Assert.Equal("level_open", Game.Get<Image>("SELECT_LEVEL3").sprite.name);
        NoExceptions();
    }

    [Fact]
    public void RestartCountsForTheAdAndMenuButtonsLoadTheMenu()
    {
        Game.Open("Level1");
        // Ends the game through Koleso1 before restarting, and keeps the old truck so its
        // replacement can be checked.
        Game.Do("frames 1", "move Koleso1 40 0.5 0", "frames 2");
        GameObject truck = Game.Obj("ZIL131");
        Game.Do("click RCCCanvasUI RestartLevel", "frames 2");
        // ReShow starts absent here, so the restart must have written it as 1.
        Assert.Equal(1, PlayerPrefs.GetInt("ReShow", 0));
        Assert.Equal("Level1", Engine.LoadedScenes);
        // The old reference must compare equal to null while a new ZIL131 exists, so the restart
        // replaced the truck rather than keeping it.
        Assert.True(truck == null);
        Assert.NotNull(Game.Obj("ZIL131"));
        Game.Do("click RCCCanvasUI ExitToMenu", "frames 1");
        Assert.Equal("Menu", Engine.LoadedScenes);

        // A fresh Open checks LoadMenu on its own, without the restart that came before
        // ExitToMenu.
        Game.Open("Level1");
        Game.Do("frames 1", "click RCCCanvasUI LoadMenu", "frames 1");
        Assert.Equal("Menu", Engine.LoadedScenes);
        NoExceptions();
    }
}
