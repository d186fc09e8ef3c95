// Parking: set-up, the parking camera with its free look, finish, fence and save.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ParkingTests
{
    /// <summary>
    /// The clicks that take a fresh menu scene to the game-mode panel, where the parking buttons
    /// are, with 40 frames after each click.
    /// </summary>
    static readonly string[] ToParkingButtons = { "click ChangePanelManager Select_Panel_PANELStart", "frames 40", "click MenuManager GAME_MODE_BUTTON", "frames 40" };

    // Parking level 1 started as its menu button starts it: the statics it sets, then ParkingMode.
    static void OpenParking1(params (string key, object value)[] saved)
    {
        Game.Open("Menu", saved);
        // Set before Engine.Load so the values are in place when ParkingMode starts; the saved
        // pairs go to Game.Open as in the menu tests.
        LEVEL_PARKING_MANAGER.ID_LEVEL_PARKING = 1;
        LEVEL_PARKING_MANAGER.NameCurrenLevelLV = "Parking1";
        LEVEL_MANAGER_TDCR2.ParkingModes = true;
        Engine.Load("ParkingMode");
        Game.Do("frames 2");
    }

    [Fact]
    public void ParkingButtonLoadsLayoutAndPutsTheTruckAtItsStart()
    {
        // Perevods 1 makes the game text Russian, as GameText[6] shows below.
        Game.Open("Menu", ("Perevods", 1));
        Game.Do(ToParkingButtons);
        Game.Do("click SELECT_LEVEL_PARKING1 SELECT_LEVELS_PARKING", "frames 3");

        Assert.Equal("ParkingMode + Parking1", Engine.LoadedScenes);
        Transform place = Game.Obj("POSITION_CREATE_TRUCK").transform;
        // StartPosCar at (10, 0, 0) is where POSITION_CREATE_TRUCK ends up, and the truck is
        // parented under it.
        Assert.Equal(new Vector3(10, 0, 0), Game.Obj("StartPosCar").transform.position);
        Assert.Equal(Game.Obj("StartPosCar").transform.position, place.position);
        // Assert.Single makes a second ZIL131 in the scene fail the test.
        Assert.Single(Engine.Objects, g => g.name == "ZIL131");
        Assert.Same(place, Game.Obj("ZIL131").transform.parent);
        PauseRCS pause = Game.Get<PauseRCS>("RCCCanvasUI");
        Assert.True(pause.ButtonFinishGameParking.activeSelf);
        Assert.False(pause.ButtonFinishGameDostavka.activeSelf);
        Assert.Equal("Вы задели припятсвие", pause.GameText[6].text);
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void ParkingCameraStepsModesSavesThemAndLooksFreelyInTheCabin()
    {
        OpenParking1();
        var cam = Game.Get<SmoothCamera_ParkingMode>("MainCameraGame");
        Transform rig = cam.transform;
        // Nothing saved under CAMERA_MODE1Parking, so the camera starts in mode 0.
        Assert.Equal(0, cam.CAMERA_MODE1);

        // Mode 1 is saved at once and brings up both mirror cameras and the POV button, with the
        // rig on its target.
        Game.Do("click MainCameraGame Change_my_Camera", "frames 1");
        Assert.Equal(1, PlayerPrefs.GetInt("CAMERA_MODE1Parking"));
        Assert.True(cam.CameraZerkalo.activeSelf && cam.CameraZerkalo2.activeSelf && cam.ButtonCameraPOV.activeSelf);
        Assert.Equal(cam.target.position, rig.position);

        // Free look: on with its text, a swipe turns the cabin view and it stays turned; off resets it.
        Game.Do("click MainCameraGame CONTROL_CAMERA_T", "frames 1");
        Assert.True(cam.CameraOrbit.enabled && cam.TexCMT.activeSelf);
        // A swipe of 200 px across and 50 px up turns the rig to yaw 40° and pitch 350°, that is
        // −10°, and the turn is held after the swipe ends.
        Game.Do("swipe 100 100 300 150", "frames 3");
        Assert.Equal(40f, rig.eulerAngles.y, 2);
        Assert.Equal(350f, rig.eulerAngles.x, 2);
        Game.Do("click MainCameraGame CONTROL_CAMERA_T", "frames 1");
        Assert.False(cam.CameraOrbit.enabled || cam.TexCMT.activeSelf);
        Assert.Equal(0f, rig.eulerAngles.y, 2);

        // The next parking start uses the saved mode.
        Game.Do("click RCCCanvasUI RestartLevel", "frames 2");
        cam = Game.Get<SmoothCamera_ParkingMode>("MainCameraGame");
        rig = cam.transform;
        Assert.Equal(1, cam.CAMERA_MODE1);
        Assert.True(cam.ButtonCameraPOV.activeSelf);

        // Modes 2..11 then 0: outside the cabin the camera stands its distance from the target, facing it.
        for (int mode = 2; mode <= 12; mode++)
        {
            Game.Do("click MainCameraGame Change_my_Camera", "frames 1");
            Assert.Equal(mode % 12, cam.CAMERA_MODE1);
            Assert.False(cam.CameraZerkalo.activeSelf || cam.ButtonCameraPOV.activeSelf);
            Vector3 toTarget = cam.target.position - rig.position;
            // The distance is measured on the ground plane, so camera height does not enter it.
            Assert.Equal(cam.distance, new Vector3(toTarget.x, 0, toTarget.z).magnitude, 2);
            // A dot product of 1 to three places means forward points straight at the target.
            Assert.Equal(1f, Vector3.Dot(rig.forward, toTarget.normalized), 3);
        }
        // After the wrap the stored value is 12 while CAMERA_MODE1 reads 0, as in the chase camera
        // test.
        Assert.Equal(12, PlayerPrefs.GetInt("CAMERA_MODE1Parking"));
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void FenceEndsTheGameFinishSavesMoneyAndOpensTheNextParking()
    {
        OpenParking1(("LEVEL_PARKING2", 1), ("Moneyall", 1000));
        // Driving at −3 along x for 200 frames runs into the fence and sets GameOver to 1.
        Game.Do("speed ZIL131 -3 0 0", "frames 200");
        PauseRCS pause = Game.Get<PauseRCS>("RCCCanvasUI");
        Assert.Equal(1, PauseRCS.GameOver);
        Assert.True(pause.GameOverPanel.gameObject.activeSelf);
        // No Perevods was saved, so the obstacle text is in English.
        Assert.Equal("You have touched an obstacle", pause.GameText[6].text);

        Game.Do("click RCCCanvasUI RestartLevel", "frames 3");
        GameObject marker = Game.Obj("FinishMarker");
        // After the restart the truck is moved to (10, 0, 30), where the finish marker hides and
        // the finish panel replaces the game buttons.
        Game.Do("move ZIL131 10 0 30", "frames 100");
        pause = Game.Get<PauseRCS>("RCCCanvasUI");
        Assert.False(marker.activeSelf);
        Assert.Equal(0, PauseRCS.GameOver);
        Assert.True(pause.FinishPanel.gameObject.activeSelf);
        Assert.False(pause.GameButtonsPanel.gameObject.activeSelf);

        int money = PauseRCS.Money_level;
        // The parking reward falls between 50 and 99, and saving adds exactly that to the 1000
        // already held.
        Assert.InRange(money, 50, 99);
        Game.Do("click RCCCanvasUI SaveLEVEL_PARKING", "frames 2");
        Assert.Equal("Menu", Engine.LoadedScenes);
        Assert.Equal(1000 + money, PlayerPrefs.GetInt("Moneyall"));
        // LEVEL_PARKING2 stored as 0 goes with parking 2 showing the open sprite when the menu is
        // walked again.
        Assert.Equal(0, PlayerPrefs.GetInt("LEVEL_PARKING2", 1));
        Game.Do(ToParkingButtons);
        Assert.Equal("parking_open", Game.Get<Image>("SELECT_LEVEL_PARKING2").sprite.name);
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
    }
}
