/*
 * Checks the splash screen, both menus and the map. Each test starts a scene with Host, taps,
 * drags or waits, then reads the engine's output, the saved preferences, the loaded level and what
 * was drawn. One test instead runs Program.Main on scripted console input, to cover the quit
 * prompt from start to end.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scenes 0 to 2: splash, both menus and the map.</summary>
public class MenuTests
{
    [Fact]
    public void SplashDrawsItsBarAndLoadsSceneOneAfterItsDelay()
    {
        Host.Start(0);
        Host.Run("wait 4.9");
        Assert.True(Host.Drew("splahTexture") && Host.Drew("Loading...") && Host.Drew("emptyProgressBar") && Host.Drew("fullProgressBar"));
        Assert.Equal(0, Application.loadedLevel);
        Host.Run("wait 0.2");
        // The load comes between 4.9 and 5.1 seconds after the start.
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void EnablingTheMenuStartsTheAdsAndShowsTheBanner()
    {
        Host.Start(0);
        // The exact order matters: the scene load is logged first, then the three ads calls.
        Assert.Equal(new[] { "loaded scene 0", "AdsManager.InitiateAds", "AdsManager.ShowBannerTC", "AdsManager.ShowAd" }, Engine.Output);
    }

    [Fact]
    public void MenuTogglesFlipMusicAndSoundAndTheMusicObjectFollows()
    {
        Host.Start(0);
        Host.Run("tap 1100 650", "tap 900 650", "wait 0.05");
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        // With music off, the MenuAudio object is removed. The second pair of taps brings it back.
        Assert.Null(GameObject.Find("MenuAudio"));
        Host.Run("tap 1100 650", "tap 900 650", "wait 0.05");
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Assert.NotNull(GameObject.Find("MenuAudio"));
    }

    [Fact]
    public void MissionButtonStartsTheSpinnerAndLoadsSceneOne()
    {
        Host.Start(0);
        Assert.Contains("Handheld.StartActivityIndicator", Host.Run("tap 640 470"));
        // Application.LoadLevel takes effect at the end of a frame, so the tap command has already
        // run one.
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void AppsAndShareButtonsOpenTheMoreGamesAndRatingPages()
    {
        Host.Start(0);
        Assert.Equal(new[] { "AdsManager.ShowMore" }, Host.Run("tap 100 650"));
        Assert.Equal(new[] { "AdsManager.ShowRate" }, Host.Run("tap 300 650"));
    }

    [Fact]
    public void EscapeOpensTheQuitPromptNoClosesItAndQuitEndsTheExample()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // Each line is one command: open the prompt with Escape, list the GUI, tap No, list it
        // again, reopen the prompt, tap Quit, then wait.
        Console.SetIn(new StringReader("key Escape\ngui\ntap 850 470\nwait 0.02\ngui\nkey Escape\ntap 450 470\nwait 6\n"));
        Host.Start(0);
        Program.Main(new string[0]);
        // Standard output is restored with AutoFlush so that later tests write to the console
        // again.
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        var lines = output.ToString().Split('\n').Select(l => l.TrimEnd()).ToList();
        // FindIndex takes the first missionBtn line. So closed > prompt also means that the
        // listing taken with the prompt open shows no mission button.
        int prompt = lines.IndexOf("button 800,432 166.4x93.6 texNo"), closed = lines.FindIndex(l => l.EndsWith("missionBtn"));
        Assert.True(prompt > 0 && closed > prompt);
        Assert.Equal("Application.Quit", lines.Last(l => l != ""));
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void MainMenuMusicToggleSetsTheVolumeAndSoundToggleSavesItsStatus()
    {
        Host.Start(1);
        Host.Run("tap 1150 400");
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("OFF", PlayerPrefs.GetString("MusicStatus"));
        // The music toggle is tapped back on before the sound toggle is turned off.
        Host.Run("tap 1150 400", "tap 1150 200");
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal("ON", PlayerPrefs.GetString("MusicStatus"));
        Assert.Equal("OFF", PlayerPrefs.GetString("SoundStatus"));
    }

    [Fact]
    public void MainMenuStartSwitchesItselfOffKeepsItsObjectAndLoadsTheMap()
    {
        Host.Start(1);
        var mainMenu = GameObject.Find("MainMenue").GetComponent<MainMenue>();
        var lookAt = GameObject.Find("Main Camera").GetComponent<SmoothLookAt>();
        Host.Run("tap 650 340", "wait 0.05");
        Assert.Equal(2, Application.loadedLevel);
        Assert.False(mainMenu.enabled || lookAt.enabled);
        // The MainMenue object outlives the scene load, with its script switched off.
        Assert.Same(mainMenu.gameObject, GameObject.Find("MainMenue"));
        Assert.False(Host.Drew("startBtnTexture"));
    }

    [Fact]
    public void MapDrawsItsLevelsTheCountdownAndTheXpBar()
    {
        Host.Start(2);
        Host.Run("wait 0.05");
        Assert.All(new[] { "level1Texture", "level2Texture", "level3lTexture", "level4lTexture", "level5lTexture", "level6lTexture", "XP", "xpBGTexture", "xpFGTexture" },
            name => Assert.True(Host.Drew(name)));
        // The countdown is the only label that starts with a digit.
        var countdown = long.Parse(Engine.Drawn.Single(d => d.kind == "label" && char.IsDigit(d.name[0])).name);
        Host.Run("wait 0.02");
        // One wait of 0.02 seconds lowers it by 10.
        Assert.Equal(countdown - 10, long.Parse(Engine.Drawn.Single(d => d.kind == "label" && char.IsDigit(d.name[0])).name));
    }

    [Fact]
    public void DragMovesTheMapWithinItsBounds()
    {
        Host.Start(2);
        Host.Run("drag -100 50", "wait 0.02");
        // The drag's y is inverted: a drag of 50 moves the map to -50.
        Assert.Equal((-100f, -50f), (Host.Rect("mapTexture").x, Host.Rect("mapTexture").y));
        Host.Run("drag -1000 1000", "wait 0.02");
        // From (-100, -50), adding (-1000, -1000) would give (-1100, -1050). The map is held
        // instead at its lower bounds of -520 and -250.
        Assert.Equal((-520f, -250f), (Host.Rect("mapTexture").x, Host.Rect("mapTexture").y));
        Host.Run("drag 5000 -5000", "wait 0.02");
        // Dragging the other way stops at the upper bounds, 13 and 10.
        Assert.Equal((13f, 10f), (Host.Rect("mapTexture").x, Host.Rect("mapTexture").y));
    }

    [Fact]
    public void LevelTwoAndBackRemoveTheMapMusicAndLoadTheirScenes()
    {
        // Level two loads scene 3 and the back button loads scene 1. Either way, the map's Audio
        // Camera is gone afterwards.
        foreach (var (x, y, scene) in new[] { (850, 390, 3), (50, 60, 1) })
        {
            Host.Start(2);
            Assert.NotNull(GameObject.Find("Audio Camera"));
            Host.Run($"tap {x} {y}");
            Assert.Equal(scene, Application.loadedLevel);
            Assert.Null(GameObject.Find("Audio Camera"));
        }
    }
}
