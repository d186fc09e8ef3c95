// The delivery level's world: cameras, followers, truck helpers, water and
// mud, dirt, weather, windscreen rain and lightning, run through the example's Level1.
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests
{
    /// <summary>
    /// Passes when the distance is under the tolerance, 0.01 by default, and prints both vectors
    /// when it fails.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
    {
        Assert.True(Vector3.Distance(expected, actual) < tolerance, "expected " + expected + ", got " + actual);
    }

    // Drives ZIL131 from (0, 0, z) at a speed in m/s, the cargo kept beside it.
    static void Drive(float z, float speed)
    {
        // The cargo Gruz is put 2.5 up and 1 ahead of the truck; the speed is formatted with the
        // invariant culture so it is written with a decimal point whatever the current culture.
        Game.Do("move ZIL131 0 0 " + z, "move Gruz 0 2.5 " + (z + 1), "speed ZIL131 0 0 " + speed.ToString(System.Globalization.CultureInfo.InvariantCulture));
    }

    [Fact]
    public void ChaseCameraStepsTwelveModesAndSavesThem()
    {
        // Mode 1 is saved, and AudioSoundVolume 1 sets the base for the Sounds_level volumes
        // checked below.
        Game.Open("Level1", ("AudioSoundVolume", 1f), ("CAMERA_MODE1", 1));
        Game.Do("frames 5");
        var follow = Game.Get<SmoothCameraC1_ORIR>("Camera");
        Transform cam = follow.transform, target = Game.Obj("Target").transform;
        Assert.Equal(new Vector3(0, 1, 0), Game.Obj("Pivot").transform.localPosition);
        // In mode 1 the camera sits on the target, the mirror camera exists and Sounds_level is at
        // 0.1.
        Near(target.position, cam.position);
        Assert.NotNull(Game.Obj("Camera_zerkalo"));
        Assert.Equal(0.1f, Game.Get<AudioSource>("Sounds_level").volume);

        // Ten clicks from 1 reach 11, the last mode before the wrap, and 150 frames let the camera
        // settle.
        for (int i = 0; i < 10; i++) Game.Do("click Camera Change_my_Camera");
        Game.Do("frames 150");
        Assert.Equal(11, follow.CAMERA_MODE1);
        Assert.Null(Game.Obj("Camera_zerkalo"));
        // Outside the cabin Sounds_level rises to 0.85.
        Assert.Equal(0.85f, Game.Get<AudioSource>("Sounds_level").volume);
        Assert.Equal(new Vector3(0, 1, 0), target.localPosition);
        Vector3 back = cam.position - target.position;
        // Mode 11 holds the camera 8 m back on the ground plane and about 10.5 m up (±0.3),
        // looking straight at the target.
        Assert.Equal(8f, new Vector3(back.x, 0, back.z).magnitude, 2);
        Assert.Equal(10.5f, back.y, 0.3f);
        Near(-back.normalized, cam.forward);

        // One more click wraps to 0, while 12 is what gets saved.
        Game.Do("click Camera Change_my_Camera");
        Assert.Equal(0, follow.CAMERA_MODE1);
        Assert.Equal(12, PlayerPrefs.GetInt("CAMERA_MODE1"));
    }

    [Fact]
    public void SwipeTurnsTheCabinCamera()
    {
        // The same swipe on whichever frame it starts, those without a fixed step too.
        for (int start = 0; start < 6; start++)
        {
            // Game.Open is repeated on each pass, so every run waits 0 to 5 frames from a fresh
            // start, and the 100 px swipe must give 50° of yaw each time.
            Game.Open("Level1", ("CAMERA_MODE1", 1));
            Game.Do("frames " + start, "swipe 100 100 200 100");
            Near(new Vector3(0, 50, 0), Game.Obj("MainCamera").transform.eulerAngles);
        }
    }

    [Fact]
    public void FollowersTrackTheirPivots()
    {
        Game.Open("Level1", ("CAMERA_MODE1", 1));
        Game.Do("frames 5", "move ZIL131 3 0 8", "frames 2", "move Gruz 1 2.5 2");
        // SkyBox follows MainCameraGame, RainPos stays 10 m above Camera, and SpotSprite faces
        // Camera across the ground plane.
        Near(Game.Obj("MainCameraGame").transform.position, Game.Obj("SkyBox").transform.position);
        Vector3 cam = Game.Obj("Camera").transform.position;
        Near(cam + new Vector3(0, 10, 0), Game.Obj("RainPos").transform.position);
        Transform spot = Game.Obj("SpotSprite").transform;
        Vector3 flat = new Vector3(cam.x - spot.position.x, 0, cam.z - spot.position.z).normalized;
        Near(flat, spot.forward);

        Transform marker = Game.Obj("GruzMarker").transform;
        // At frame 19 the marker has not yet moved to the cargo; at frame 20 it has, so it catches
        // up on that frame rather than on every frame.
        Game.Do("frames 12");
        Assert.Equal(19, Time.frameCount);
        Assert.NotEqual(new Vector3(1, 2.5f, 2), marker.position);
        Game.Do("frames 1");
        Assert.Equal(new Vector3(1, 2.5f, 2), marker.position);
    }

    [Fact]
    public void AntiRollBarLiftsTheLowerSideAndCenterMassIsSet()
    {
        Game.Open("Level1");
        Game.Do("frames 2");
        Assert.Equal(new Vector3(0, 0.8f, 0.3f), Game.Get<Rigidbody>("ZIL131").centerOfMass);
        // At (−18.9, 0, 27.5) the truck stands tilted, and over 10 frames Koleso1 rises and
        // Koleso2 drops, each by more than 0.01.
        Game.Do("move ZIL131 -18.9 0 27.5", "frames 1");
        float left = Game.Obj("Koleso1").transform.position.y, right = Game.Obj("Koleso2").transform.position.y;
        Game.Do("frames 10");
        Assert.True(Game.Obj("Koleso1").transform.position.y > left + 0.01f);
        Assert.True(Game.Obj("Koleso2").transform.position.y < right - 0.01f);
    }

    [Fact]
    public void SteeringWheelTurnsWithAAndComesBackStraight()
    {
        Game.Open("Level1");
        Transform rul = Game.Obj("Rul").transform;
        Input.SetKey(KeyCode.A, true);
        Game.Do("frames 30");
        Assert.Equal(1, Control_rul.Vlevo);
        // Holding A for 30 frames sets Vlevo and turns Rul to 315° local z, that is −45°.
        Assert.Equal(315f, rul.localEulerAngles.z, 1);
        Input.SetKey(KeyCode.A, false);
        // One frame of D switches the flags to Vpravo; with no key held, the wheel is straight
        // within 40 frames and stays there.
        Input.SetKey(KeyCode.D, true);
        Game.Do("frames 1");
        Input.SetKey(KeyCode.D, false);
        Assert.Equal(0, Control_rul.Vlevo);
        Assert.Equal(1, Control_rul.Vpravo);
        Game.Do("frames 40");
        Assert.Equal(0f, Mathf.DeltaAngle(0f, rul.localEulerAngles.z), 2);
        Game.Do("frames 30");
        Assert.Equal(0f, Mathf.DeltaAngle(0f, rul.localEulerAngles.z), 2);
        // Holding A for 150 frames through the key command ends at 136.5°, and 400 free frames
        // bring the wheel back to straight.
        Game.Do("key A 150");
        Assert.Equal(136.5f, rul.localEulerAngles.z, 1);
        Game.Do("frames 400");
        Assert.Equal(0f, Mathf.DeltaAngle(0f, rul.localEulerAngles.z), 2);
    }

    [Fact]
    public void WheelsInWaterAndMudSetFlagsSplashesAndSound()
    {
        Game.Open("Level1");
        var water = Game.Get<ManagerWaterDirt_WH_4>("ZIL131");
        AudioSource sound = water.WaterAudio;
        Game.Do("frames 2");
        // From z = 40 at 2 m/s, all six wheels are in water after 43 frames, at a water height of
        // 0.3.
        Drive(40, 2);
        Game.Do("frames 43");
        Assert.True(new[] { ManagerWaterDirt_WH_4.WaterON, ManagerWaterDirt_WH_4.WaterON2, ManagerWaterDirt_WH_4.WaterON3,
            ManagerWaterDirt_WH_4.WaterON4, ManagerWaterDirt_WH_4.WaterON5, ManagerWaterDirt_WH_4.WaterON6 }.All(on => on));
        Assert.Equal(0.3f, ManagerWaterDirt_WH_4.PoswatY, 4);
        Vector3 wheel = Game.Obj("Koleso5").transform.position;
        // PS_WATER[4] is the splash for Koleso5, placed at the wheel's x and z on the water
        // surface.
        Near(new Vector3(wheel.x, 0.3f, wheel.z), water.PS_WATER[4].transform.position);
        Assert.True(water.PS_WATER[4].isPlaying);
        Assert.True(sound.volume > 0.3f);

        // 0.3 m/s is 1.08 km/h: too slow for the water flag (2), enough for the mud flag (1).
        Game.Do("speed ZIL131 0 0 0.3", "frames 25");
        Assert.False(ManagerWaterDirt_WH_4.WaterON);
        Assert.False(water.PS_WATER[0].isPlaying);
        // From z = 70 at 0.3 m/s the first mud flag comes on and its particles play.
        Drive(70, 0.3f);
        Game.Do("frames 10");
        Assert.True(ManagerWaterDirt_WH_4.WaterDirtON);
        Assert.True(water.PS_WATER_DIRT[0].isPlaying);
        // The volume is noted in the mud so that leaving for z = 10 can be shown to lower it.
        float loud = sound.volume;

        Drive(10, 0.3f);
        Game.Do("frames 20");
        Assert.False(ManagerWaterDirt_WH_4.WaterDirtON);
        Assert.False(water.PS_WATER_DIRT[0].isPlaying);
        Assert.True(sound.volume < loud);
    }

    [Fact]
    public void MudFlagsOfTheRearWheelsDoNotCarryIntoParking()
    {
        Game.Open("Level1");
        Game.Do("frames 2");
        // From z = 73 at 2 m/s the rear-wheel mud flags 5 and 6 come on within 30 frames.
        Drive(73, 2);
        Game.Do("frames 30");
        Assert.True(ManagerWaterDirt_WH_4.WaterDirtON5 && ManagerWaterDirt_WH_4.WaterDirtON6);
        // The round trip through the menu ends in Parking1 after 25 frames, where those flags and
        // the PS_WATER_DIRT5 particles must be off.
        Game.Do("click RCCCanvasUI ExitToMenu", "frames 2", "click ChangePanelManager Select_Panel_PANELStart", "frames 40",
            "click MenuManager GAME_MODE_BUTTON", "frames 40", "click SELECT_LEVEL_PARKING1 SELECT_LEVELS_PARKING", "frames 25");
        Assert.Equal("ParkingMode + Parking1", Engine.LoadedScenes);
        Assert.False(ManagerWaterDirt_WH_4.WaterDirtON5 || ManagerWaterDirt_WH_4.WaterDirtON6);
        Assert.False(Game.Obj("PS_WATER_DIRT5").GetComponent<ParticleSystem>().isPlaying);
    }

    [Fact]
    public void MudDirtiesTheTruckAndWaterWashesIt()
    {
        Game.Open("Level1");
        Material body = Game.Get<CarmatDirt>("ZIL131").CarDirt, wheels = Game.Get<CarmatDirt>("ZIL131").KolesoMat[0];
        Game.Do("frames 2");
        Drive(64, 2);
        Game.Do("frames 48");
        // 48 frames in mud from z = 64 give body alpha 2.1/60 and wheel alpha 6.5/60, so the
        // wheels dirty faster than the body.
        Assert.Equal(2.1f / 60, body.color.a, 3);
        Assert.Equal(6.5f / 60, wheels.color.a, 3);
        // 75 frames from z = 36 in water bring the body alpha back to 0.
        Drive(36, 2);
        Game.Do("frames 75");
        Assert.Equal(0f, body.color.a);
    }

    [Fact]
    public void WeatherAndHourComeFromTheSeed()
    {
        // Seed 7 (Game.Open): 20 h, clear: street lights kept, rain and snow removed.
        Game.Open("Level1");
        // One frame is enough for the seed to set the hour, the night flag, the weather objects
        // and the windscreen texture.
        Game.Do("frames 1");
        var sky = Game.Get<Pogoda>("Sky");
        Assert.Equal(20f, sky.sky.Cycle.Hour);
        Assert.Equal(0, Pogoda.Night);
        Assert.NotNull(Game.Obj("Stolb1"));
        Assert.Null(Game.Obj("Rain"));
        Assert.Null(Game.Obj("Snow"));
        Assert.Equal("glass_clean", Game.Get<MeshRenderer>("Steklo").material.mainTexture.name);
        Assert.Equal(300f, RenderSettings.fogStartDistance);

        // Seed 8: 11.5 h, rain: street lights removed, rain on, rainy windscreen, fog, no sun shadows.
        UnityEngine.Random.InitState(8);
        Game.Do("click RCCCanvasUI RestartLevel", "frames 2");
        sky = Game.Get<Pogoda>("Sky");
        Assert.Equal(11.5f, sky.sky.Cycle.Hour);
        Assert.Equal(1, Pogoda.Night);
        Assert.Null(Game.Obj("Stolb1"));
        Assert.NotNull(Game.Obj("Rain"));
        Assert.Equal(TOD_CloudType.Overcast, Game.Get<TOD_Weather>("Sky").Clouds);
        Assert.Equal(0.75f, sky.sky.Atmosphere.Fogginess);
        Assert.True(RenderSettings.fog);
        Assert.Equal(10f, RenderSettings.fogStartDistance);
        Assert.Equal(200f, RenderSettings.fogEndDistance);
        Material glass = Game.Get<MeshRenderer>("Steklo").material;
        Assert.Equal("glass_rain", glass.mainTexture.name);
        Assert.Equal(new Vector2(4, 4), glass.mainTextureScale);
        Assert.True(Game.Get<StekloRain>("Steklo").enabled);
        Assert.Equal(LightShadows.None, Game.Get<Light>("LightSun").shadows);

        // Level2 keeps its sky's hour, 12 h: day, so street lights removed; the weather still comes from the seed.
        Game.Open("Level2");
        Game.Do("frames 1");
        sky = Game.Get<Pogoda>("Sky");
        Assert.Equal((12f, 1), (sky.sky.Cycle.Hour, Pogoda.Night));
        Assert.Null(Game.Obj("Stolb1"));
        // Random_Pogoda 2 goes with fog starting at 50.
        Assert.Equal((2, 50f), (sky.Random_Pogoda, RenderSettings.fogStartDistance));
    }

    [Fact]
    public void WindscreenRainScrollsWithTime()
    {
        Game.Open("Level1");
        Game.Do("frames 1");
        // Seed 8 brings rain, so the rainy glass scrolls.
        UnityEngine.Random.InitState(8);
        Game.Do("click RCCCanvasUI RestartLevel", "frames 30");
        // After 30 frames the texture's y offset equals half of Time.time, and a time past 0.4 s
        // keeps that offset well away from 0.
        Assert.Equal(Time.time * 0.5f, Game.Get<MeshRenderer>("Steklo").material.mainTextureOffset.y, 4);
        Assert.True(Time.time > 0.4f);
    }

    [Fact]
    public void LightningComesInAStormNearTheCameraAndFades()
    {
        // Seed 7 (Game.Open): clear, no lightning.
        Game.Open("Level1");
        Game.Do("frames 5");
        // TimerMolny 1 is forced in clear weather to show that the timer alone spawns no bolt in
        // 200 frames.
        Game.Get<Pogoda>("Sky").TimerMolny = 1f;
        Game.Do("frames 200");
        Assert.Null(Game.Obj("Molny(Clone)"));

        // Seed 3: a storm.
        UnityEngine.Random.InitState(3);
        Game.Do("click RCCCanvasUI RestartLevel", "frames 2");
        Assert.Equal(TOD_WeatherType.Storm, Game.Get<TOD_Weather>("Sky").Weather);
        Game.Get<Pogoda>("Sky").TimerMolny = 1f;
        // Seed 0 fixes where the bolt lands, and the wait runs to the next frame count divisible
        // by 20, where the bolt appears.
        UnityEngine.Random.InitState(0);
        Game.Do("frames " + (20 - Time.frameCount % 20));
        GameObject bolt = Game.Obj("Molny(Clone)");
        Vector3 from = bolt.transform.position - Game.Obj("MainCamera").transform.position;
        // The bolt lies within 230 of the camera on x and z, and 70 to 120 above it.
        Assert.True(Mathf.Abs(from.x) <= 230 && Mathf.Abs(from.z) <= 230 && from.y >= 70 && from.y <= 120);
        Light light = bolt.GetComponent<Light>();
        Game.Do("frames 31");
        // The intensity falls from 5 by 3 every 60 frames: after 31 frames, 5 − 3 × 31 / 60 =
        // 3.45.
        Assert.Equal(5f - 3f * 31 / 60, light.intensity, 3);
        Assert.True(light.enabled);
        // The light is off 101 frames in, the bolt object is still there at 231 frames, and it is
        // gone by 251.
        Game.Do("frames 70");
        Assert.False(light.enabled);
        Game.Do("frames 130");
        Assert.True(bolt != null);
        Game.Do("frames 20");
        Assert.True(bolt == null);
    }
}
