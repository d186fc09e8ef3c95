// Radio, music player, music bars and lines, mobile controls and AI brake zones.
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class RadioTests
{
    /// <summary>
    /// The −9 default shows an unsaved key as −9, apart from every value these tests expect.
    /// </summary>
    static int Pref(string key) { return PlayerPrefs.GetInt(key, -9); }

    [Fact]
    public void RadioPlaysStationsPausesSetsVolumeOpensAndKeepsItAtTheNextStart()
    {
        Game.Open("Level1");
        // After 100 frames the radio is playing a song from songsPopsa under its station label.
        Game.Do("frames 100");
        RadioManager radio = Game.Get<RadioManager>("RADIO_MANAGER");
        AudioSource a = radio.audio;
        Assert.True(a.isPlaying);
        Assert.Contains(a.clip, radio.songsPopsa);
        Assert.Equal("Electro Hous (TelbeLor)", radio.TextNameRadioStance.text);
        Game.Do("frames 400");
        Assert.True(a.isPlaying && a.time < 2f);   // the first song ended and another started

        // PREV_TRACK_RADIO saves 2 from the first station, and NEXT_TRACK_RADIO from 2 wraps to 0,
        // so the stations cycle through three values.
        Game.Do("click RADIO_MANAGER PREV_TRACK_RADIO", "frames 100");
        Assert.Equal(2, Pref("RadioStanciaALL"));
        Assert.Equal("Breaks (TelbeLor)", radio.TextNameRadioStance.text);
        Assert.Contains(a.clip, radio.songsHiHop);
        Game.Do("click RADIO_MANAGER NEXT_TRACK_RADIO");
        Assert.Equal(0, Pref("RadioStanciaALL"));
        Game.Do("click RADIO_MANAGER NEXT_TRACK_RADIO", "frames 100");
        Assert.Equal("Rock (TelbeLor)", radio.TextNameRadioStance.text);

        // PLAY_ONOFF_RADIO pauses, shows the play sprite and saves PLAY_RADIO as 1; a second click
        // resumes under the pause sprite.
        Game.Do("click RADIO_MANAGER PLAY_ONOFF_RADIO", "frames 100");
        Assert.False(a.isPlaying);
        Assert.Equal("radio_play", radio.ButtonPlay.sprite.name);
        Assert.Equal(1, Pref("PLAY_RADIO"));
        Game.Do("click RADIO_MANAGER PLAY_ONOFF_RADIO", "frames 100");
        Assert.True(a.isPlaying);
        Assert.Equal("radio_pause", radio.ButtonPlay.sprite.name);

        Assert.False(Game.Obj("RadioShow"));
        // Each OPEN_RADIO click swaps which of RadioShow and ButtonOpenRadio is found.
        Game.Do("click RADIO_MANAGER OPEN_RADIO");
        Assert.True(Game.Obj("RadioShow") && !Game.Obj("ButtonOpenRadio"));
        // The volume 0.4 is applied to the source and saved as Volumerradio.
        Game.Do("set RadioVolume 0.4", "click RADIO_MANAGER VOLUME_RADIO_ENT");
        Assert.Equal(0.4f, a.volume);
        Assert.Equal(0.4f, PlayerPrefs.GetFloat("Volumerradio"));
        Game.Do("click RADIO_MANAGER OPEN_RADIO");
        Assert.True(!Game.Obj("RadioShow") && Game.Obj("ButtonOpenRadio"));

        // Pausing before the restart checks that station 1, volume 0.4 on source and slider, and
        // the paused state are all read back at the next start.
        Game.Do("click RADIO_MANAGER PLAY_ONOFF_RADIO", "click RCCCanvasUI RestartLevel", "frames 150");
        radio = Game.Get<RadioManager>("RADIO_MANAGER");
        Assert.Equal(1, radio.RadioStancia);
        Assert.Equal(0.4f, radio.audio.volume);
        Assert.Equal(0.4f, radio.SliderVolumes.value);
        Assert.Equal("radio_play", radio.ButtonPlay.sprite.name);
        Assert.False(radio.audio.isPlaying);
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void GameOverKeepsTheRadioStoppedAtItsHundredthFrames()
    {
        Game.Open("Level1");
        // Moving the truck to (40, 0, 0) at frame 110 ends the game.
        Game.Do("frames 110", "move ZIL131 40 0 0", "frames 10");
        Assert.Equal(1, PauseRCS.GameOver);
        // Checked twice, so the radio is shown to stay stopped past more than one hundred-frame
        // point after the game ends.
        for (int i = 0; i < 2; i++)
        {
            Game.Do("frames 80");   // ends on frames 200 and 280
            Assert.False(Game.Get<AudioSource>("RADIO_MANAGER").isPlaying);
        }
    }

    [Fact]
    public void MusicPlaysRandomSongsInTurnMutesAndKeyTStartsAnother()
    {
        Game.Open("Level1");
        Game.Do("frames 2");
        AudioSource a = Game.Get<AudioSource>("MusicManager");
        var songs = Game.Get<MusicManagerS>("MusicManager").songs;
        AudioClip first = a.clip;
        Assert.True(a.isPlaying && !a.mute);
        Assert.Contains(first, songs);
        // The clip length times 60 frames, plus 5, is waited, so the run goes a few frames past
        // the end of the song.
        Game.Do($"frames {(int)(first.length * 60) + 5}");
        Assert.True(a.isPlaying && a.time < 0.2f);   // the next song, picked at random
        Assert.Contains(a.clip, songs);

        // Setting pause_music to 0 mutes the source within 30 frames; pressing T then starts a
        // song from its beginning.
        MusicManagerS.pause_music = 0;
        Game.Do("frames 30");
        Assert.True(a.mute);
        Game.Do("key T");
        Assert.True(a.isPlaying && a.time < 0.05f);
    }

    [Fact]
    public void MusicButtonsPauseAndPlayAndNextStartsAnotherSong()
    {
        Game.Open("Level1");
        Game.Do("frames 30");
        AudioSource a = Game.Get<AudioSource>("MusicManager");
        Assert.True(Game.Obj("MusicOn") != null && Game.Obj("MusicOff") == null);
        // MusicOn and MusicOff swap as the music is paused and resumed, and resuming starts from a
        // time near 0.
        Game.Do("click MusicManager PLAY_ONOFF_MUSIC", "frames 10");
        Assert.False(a.isPlaying);
        Assert.True(Game.Obj("MusicOn") == null && Game.Obj("MusicOff") != null);
        Game.Do("click MusicManager PLAY_ONOFF_MUSIC", "frames 1");
        Assert.True(a.isPlaying && a.time < 0.05f);
        Assert.True(Game.Obj("MusicOn") != null && Game.Obj("MusicOff") == null);
        // NEXT_TRACK_MUSIC after 30 frames starts a new song and leaves Next_radio_tracks at 0.
        Game.Do("frames 30", "click MusicManager NEXT_TRACK_MUSIC", "frames 1");
        Assert.True(a.isPlaying && a.time < 0.05f);
        Assert.Equal(0, MusicManagerS.Next_radio_tracks);
    }

    [Fact]
    public void BarsAreMadeUnderRadioPivAndFollowTheSpectrum()
    {
        Game.Open("Level1");
        Game.Do("frames 2");
        GameObject[] bars = Game.Get<MusicVisulisation>("RADIO_MANAGER").cubes;
        // Five bars are made, each tagged VisualR and parented under RadioPiv.
        Assert.Equal(5, bars.Length);
        Assert.All(bars, b => Assert.Equal("VisualR", b.tag));
        Assert.All(bars, b => Assert.Equal("RadioPiv", b.transform.parent.name));
        Assert.All(bars, b => Assert.Equal(0f, b.transform.localScale.y));   // silence before the radio plays

        Game.Do("frames 100");
        float[] heights = bars.Select(b => b.transform.localScale.y).ToArray();
        // After 100 frames the heights spread from above 1 to below 0.5, following the spectrum,
        // and pausing the radio drops them all to 0 within a frame.
        Assert.True(heights.Max() > 1f && heights.Min() < 0.5f);
        Game.Do("click RADIO_MANAGER PLAY_ONOFF_RADIO", "frames 1");
        Assert.All(bars, b => Assert.Equal(0f, b.transform.localScale.y));
    }

    [Fact]
    public void SpectrumLinesAreDrawnFromTheMusic()
    {
        Game.Open("Level1");
        Game.Do("frames 10");
        Assert.Equal(254 * 4, Debug.Lines.Count);
        var red = Debug.Lines.Where(l => l.color == Color.red).ToList();
        // The red lines rise above 10.05 somewhere but stay under 10.01 beyond x = 100, so the
        // tone's peak lies in the lines at or below x = 100.
        Assert.True(red.Max(l => l.start.y) > 10.05f);                 // the tone's peak
        Assert.True(red.Where(l => l.start.x > 100).Max(l => l.start.y) < 10.01f);
    }

    [Fact]
    public void MobileRigShowsItsButtonsMakesOneEventSystemAndScrollSetsTheAxis()
    {
        Game.Open("Level1");
        Game.Do("frames 2");
        foreach (string n in new[] { "ButtonLeft", "ButtonRight", "ButtonGas", "ButtonBrake" }) Assert.NotNull(Game.Obj(n));
        // A second copy of the rig is made to check that the scene still ends up with a single
        // EventSystem, one that has a StandaloneInputModule.
        Object.Instantiate(Game.Obj("MobileControlRig"));
        Game.Do("frames 2");
        GameObject events = Assert.Single(Engine.Objects, g => g.GetComponent<EventSystem>() != null);
        Assert.NotNull(events.GetComponent<StandaloneInputModule>());

        Game.Do("click SteeringScroll HandleInput 0.75");
        // HandleInput 0.75 gives a Horizontal axis of 0.5, which fits 0.75 × 2 − 1.
        Assert.Equal(0.5f, CrossPlatformInputManager.GetAxis("Horizontal"));
    }

    [Fact]
    public void BrakeZonesAreDrawnAsTranslucentRedCubes()
    {
        Game.Open("Level1");
        Game.Do("frames 2");
        var container = Game.Get<RCC_AIBrakeZonesContainer>("AIBrakeZones");
        // Cleared first, so only the container's own OnDrawGizmos call is counted.
        Gizmos.Cubes.Clear();
        Engine.Send(container, "OnDrawGizmos");
        Assert.Equal(2, Gizmos.Cubes.Count);
        for (int i = 0; i < 2; i++)
        {
            Transform zone = container.brakeZones[i];
            // Each cube uses its zone's matrix, translucent red, at the local origin with size (8,
            // 2, 12); the two zones' target speeds are 20 and 40.
            Assert.Equal((zone.localToWorldMatrix, new Color(1f, 0f, 0f, .25f), Vector3.zero, new Vector3(8, 2, 12)), Gizmos.Cubes[i]);
            Assert.Equal(20f * (i + 1), zone.GetComponent<RCC_AIBrakeZone>().targetSpeed);
        }
    }
}
