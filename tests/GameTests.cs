using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts share static state, as they do in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the example's own scenes through the stand-in's player loop, as a player would.
/// </summary>
public class GameTests
{
    public GameTests()
    {
        Scenes.Register();
        PlayerPrefs.UseFile(Path.GetTempFileName());
        Admanager.Instance.requests.Clear();
    }

    static string Scene => SceneManager.GetActiveScene().name;

    static T Find<T>() where T : Component => (T)Object.FindObjectsOfType(typeof(T)).Single();

    /// <summary>Waits until the marker moves and has been inside (or outside) the zone for a few frames, then taps.</summary>
    static void TapWhen(bool inside)
    {
        for (int frames = 0, steady = 0; steady < 3; frames++)
        {
            Assert.True(frames < 1200, "the marker never came " + (inside ? "inside" : "outside"));
            Engine.Frame();
            steady = PingPong.okay && Safe_Zone.safe == inside ? steady + 1 : 0;
        }
        Commands.Run("tap");
    }

    [Fact]
    public void AHitReplacesTheZone()
    {
        Engine.Boot("L1");
        Engine.Run(2);
        var zone = Find<Safe_Zone>();
        TapWhen(inside: true);
        Assert.True(zone.correct.isPlaying);
        Assert.NotSame(zone, Find<Safe_Zone>());
        Engine.Run(1);
        Assert.Single(Object.FindObjectsOfType(typeof(Safe_Zone)));
        Assert.False(Player_Controller.gameOver);
        Assert.Equal("0", Find<Settings_Menu>().lText.text);
    }

    [Fact]
    public void AMissEndsTheRoundCountsOneLossAndRepeatReloadsWithABanner()
    {
        Engine.Boot("L1");
        TapWhen(inside: false);
        Engine.Run(3.5f);
        Assert.True(Player_Controller.gameOver);
        Assert.True(Find<GameOver>().GetComponent<Animator>().GetBool("GameOver"));
        Assert.Equal("1", Find<Settings_Menu>().lText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Deaths"));

        Commands.Run("touch Repeat");
        Engine.Frame();
        Assert.Equal("L1", Scene);
        Assert.Equal(new[] { "banner" }, Admanager.Instance.requests);
        Assert.False(Player_Controller.gameOver);
        Assert.Equal("1", Find<Settings_Menu>().lText.text);
    }

    [Fact]
    public void EnoughHitsPassTheLevelWhichIsSavedAndNextLevelLoadsWithAVideo()
    {
        Engine.Boot("L2");
        int hits = Find<Player_Controller>().hitsToPass;
        for (int i = 0; i < hits; i++) TapWhen(inside: true);
        Assert.True(Player_Controller.complete);
        Assert.Equal(1, PlayerPrefs.GetInt("L2"));
        Engine.Run(2.5f);
        Assert.False(Player_Controller.move);
        Assert.Single(Object.FindObjectsOfType(typeof(Safe_Zone)));
        Assert.True(Find<GameOver>().GetComponent<Animator>().GetBool("NextLevel"));

        Commands.Run("touch NextLevel");
        Assert.Equal("L3", Scene);
        Assert.Equal(new[] { "video" }, Admanager.Instance.requests);
    }

    [Fact]
    public void ASavedLevelIsSkipped()
    {
        PlayerPrefs.SetInt("L34", 1);
        Engine.Boot("L34");
        Engine.Frame();
        Assert.Equal("L100", Scene);
    }

    [Fact]
    public void TheSettingsBoxPausesShowsHowToPlayAndGoesToTheMenu()
    {
        Engine.Boot("L1");
        Engine.Run(2);
        var settings = Find<Settings_Menu>();
        var marker = Find<PingPong>().transform;
        Commands.Run("press Settings_Menu.OpenSettings");
        Commands.Run("press Settings_Menu.VolumeOff");
        float y = marker.position.y;
        Engine.Run(1);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(y, marker.position.y);
        Assert.True(settings.settingsBox.activeSelf);

        Commands.Run("press Settings_Menu.OpenHTP");
        Assert.True(settings.htpPanel.activeSelf && settings.CloseHtp.activeSelf);
        Commands.Run("press Settings_Menu.CloseHTP");
        Assert.False(settings.htpPanel.activeSelf || settings.CloseHtp.activeSelf);

        Commands.Run("press Settings_Menu.CloseSettings");
        Assert.Equal(1, Time.timeScale);
        Assert.False(settings.settingsBox.activeSelf);
        Assert.NotEqual(y, marker.position.y);

        Commands.Run("press Settings_Menu.Menuu");
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void TheLossCounterSwitchShowsItAndStoresTheChoice()
    {
        Engine.Boot("L1");
        Engine.Frame();
        var settings = Find<Settings_Menu>();
        Commands.Run("press Settings_Menu.LosingOn");
        Assert.True(settings.loseText.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("LosesOn"));
        Commands.Run("press Settings_Menu.LosingOff");
        Assert.False(settings.loseText.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("LosesOn"));
    }

    [Fact]
    public void TheSoundSettingIsRememberedOnTheNextStart()
    {
        Engine.Boot("L1");
        Engine.Frame();
        Commands.Run("press Settings_Menu.VolumeOff");
        Engine.Boot("L1");
        Engine.Frame();
        Assert.Equal(0, AudioListener.volume);
        Commands.Run("press Settings_Menu.VolumeOn");
        Engine.Boot("L1");
        AudioListener.volume = 0;
        Engine.Frame();
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void EndlessModeCountsAMissAndNotAHit()
    {
        Engine.Boot("Endless");
        Find<Endless_Controller>().hitsToPass = 1;
        TapWhen(inside: true);
        Engine.Frame();
        Assert.False(Player_Controller.complete);
        Assert.Equal("0", Find<Endless_Settings>().lText.text);
        Engine.Run(2);
        TapWhen(inside: false);
        Engine.Frame();
        Assert.Equal("1", Find<Endless_Settings>().lText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Deaths"));
        Assert.False(Player_Controller.lost);
    }

    [Fact]
    public void EndlessModeStartsWithTheLossCounterAsLastSwitched()
    {
        Engine.Boot("Endless");
        Engine.Frame();
        Commands.Run("press Endless_Settings.LosingOff");
        Engine.Boot("Endless");
        Engine.Frame();
        Assert.False(Find<Endless_Settings>().loseText.activeSelf);
        Commands.Run("press Endless_Settings.OpenSettings");
        Commands.Run("press Endless_Settings.VolumeOn");
        Assert.Equal(0, Time.timeScale);
        Commands.Run("press Endless_Settings.LosingOn");
        Engine.Boot("Endless");
        Engine.Frame();
        Assert.True(Find<Endless_Settings>().loseText.activeSelf);
    }

    [Fact]
    public void TimedScenesMoveOnTheAdBreakAskingForABannerAndAVideo()
    {
        Engine.Boot("Intro");
        Engine.Run(3.1f);
        Assert.Equal("Menu", Scene);
        Assert.Empty(Admanager.Instance.requests);

        Engine.Boot("AdBreak");
        Engine.Run(5.1f);
        Assert.Equal("L10", Scene);
        Assert.Equal(new[] { "banner", "video" }, Admanager.Instance.requests);
    }

    [Fact]
    public void PlayStartsThePlayButtonsAnimation()
    {
        Engine.Boot("Menu");
        Engine.Frame();
        Commands.Run("press Play_Animation.Play");
        Assert.True(Find<Play_Animation>().GetComponent<Animator>().GetBool("Play"));
    }

    [Fact]
    public void TheResetSceneWipesSavedProgress()
    {
        PlayerPrefs.SetInt("L1", 1);
        PlayerPrefs.SetInt("Deaths", 4);
        Engine.Boot("Reset");
        Engine.Frame();
        Assert.False(PlayerPrefs.HasKey("L1") || PlayerPrefs.HasKey("Deaths"));
    }
}
