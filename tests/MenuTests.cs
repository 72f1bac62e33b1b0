/*
 * Drives the main menu through the host. Each test loads scene 0, after setting PlayerPrefs or
 * AnaMenu's static fields where needed, then clicks buttons or holds keys. It checks AnaMenu's
 * statics, the saved preferences, the requested level, the opened URL, the quit flag and which
 * buttons are on. Host.Click refuses hidden buttons and runs one frame after a click, so a scene
 * change that a click asks for has already loaded by the next assertion.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    static readonly string[] MenuButtons = { "PlayBn", "AboutBn", "ShareBn", "ScoreBn", "SettingsBn", "ExitBn" };

    [Fact]
    public void Start_ReadsSavedChoicesAndShowsSoundOffIcon()
    {
        // The preferences are set before Load because the menu's Start reads them while the scene
        // loads.
        PlayerPrefs.SetInt("ExcavatorSimulatorScore", 42);
        PlayerPrefs.SetInt("ExcavatorSimulatorSes", 0);
        PlayerPrefs.SetString("ExcavatorSimulatorUc", "Makas");
        PlayerPrefs.SetString("ExcavatorSimulatorKontrolTipi", "ISO");
        PlayerPrefs.SetString("ExcavatorSimulatorTema", "Volvo");
        PlayerPrefs.SetString("ExcavatorSimulatorDetail", "Gri");
        PlayerPrefs.SetString("ExcavatorSimulatorBody", "Beyaz");
        PlayerPrefs.SetString("ExcavatorSimulatorBoom", "Kirmizi");
        PlayerPrefs.SetString("ExcavatorSimulatorStick", "Yesil");
        PlayerPrefs.SetString("ExcavatorSimulatorBucket", "Turuncu");

        host.Load(0);

        Assert.Equal((42, 0, "Makas", "ISO", "Volvo"), (AnaMenu.Skor, AnaMenu.SesVarmi, AnaMenu.Aparat, AnaMenu.KontrolTipi, AnaMenu.Tema));
        Assert.Equal(new[] { "Gri", "Beyaz", "Kirmizi", "Yesil", "Turuncu" }, new[] { AnaMenu.Detail, AnaMenu.Body, AnaMenu.Boom, AnaMenu.Stick, AnaMenu.Bucket });
        Assert.False(Shown("SesVar"));
        Assert.True(Shown("SesYok"));
    }

    [Fact]
    public void Play_LetsTimeRunAndLoadsThePlayScene()
    {
        host.Load(0);
        Time.timeScale = 0;
        AnaMenu.OyunModu = false;

        // The message is sent directly instead of through Click, so no frame runs and the
        // requested level is still pending when checked; the Frame below then loads scene 3.
        host.Get("PlayBn").SendMessage("OnMouseDown", null);

        Assert.Equal((1f, true, (int?)3), (Time.timeScale, AnaMenu.OyunModu, Application.RequestedLevel));
        host.Frame();
        Assert.Equal(3, host.Scene);
    }

    [Fact]
    public void Ses_TogglesSoundSwapsIconsAndSavesAtOnce()
    {
        host.Load(0);

        Assert.True(host.Click("SesVar"));
        Assert.Equal((0, 0, false, true), (AnaMenu.SesVarmi, PlayerPrefs.GetInt("ExcavatorSimulatorSes", 1), Shown("SesVar"), Shown("SesYok")));

        // After the first click SesYok is the icon on show, so a click now reaches it.
        Assert.True(host.Click("SesYok"));
        Assert.Equal((1, 1, true, false), (AnaMenu.SesVarmi, PlayerPrefs.GetInt("ExcavatorSimulatorSes", 0), Shown("SesVar"), Shown("SesYok")));
    }

    [Fact]
    public void FB_OpensTheStorePage()
    {
        host.Load(0);

        host.Click("ShareBn");

        // Only the store prefix is checked; the app id is left open.
        Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.OpenedURL);
    }

    [Fact]
    public void About_LoadsTheAboutSceneAndAboutOKShowsTheMenuButExit()
    {
        host.Load(0);

        // The click's frame loads scene 4, whose Load hides the menu buttons and leaves the about
        // dialog shown.
        host.Click("AboutBn");
        Assert.Equal(4, host.Scene);
        Assert.True(Shown("AboutDlg"));

        host.Click("AboutOK");
        Assert.False(Shown("AboutDlg") || Shown("AboutOK") || Shown("ExitBn"));
        Assert.All(new[] { "PlayBn", "AboutBn", "ShareBn", "ScoreBn", "SettingsBn" }, b => Assert.True(Shown(b)));
    }

    [Fact]
    public void Settings_LoadsTheSettingsSceneAndScoreDoesNothing()
    {
        host.Load(0);

        host.Click("ScoreBn");
        // The score button requests no level, so the scene stays 0 and every menu button stays
        // shown.
        Assert.Equal(0, host.Scene);
        Assert.All(MenuButtons, b => Assert.True(Shown(b)));

        host.Click("SettingsBn");
        Assert.Equal(2, host.Scene);
    }

    [Fact]
    public void Exit_OrEscape_OpensTheQuitDialog_NoOrEscapeClosesIt_YesQuits()
    {
        host.Load(0);

        host.Click("ExitBn");
        Assert.All(MenuButtons, b => Assert.False(Shown(b)));
        Assert.True(Shown("KapatDlg") && Shown("KapatYes") && Shown("KapatNo"));

        host.Click("KapatNo");
        Assert.All(MenuButtons, b => Assert.True(Shown(b)));
        Assert.False(Shown("KapatDlg"));

        // Holding for one frame presses Escape in that frame and releases it in the next.
        host.Hold(KeyCode.Escape, 1);
        Assert.True(Shown("KapatDlg"));
        Assert.False(Shown("PlayBn"));
        host.Hold(KeyCode.Escape, 1);
        Assert.False(Shown("KapatDlg"));
        Assert.True(Shown("ExitBn"));

        host.Click("ExitBn");
        // The ExitBn click above brought the dialog back, so KapatYes is shown and can take this
        // click.
        host.Click("KapatYes");
        Assert.False(Shown("KapatDlg") || Shown("KapatYes") || Shown("KapatNo"));
        Assert.True(Application.QuitRequested);
    }

    [Fact]
    public void HiddenButton_GetsNoClick()
    {
        host.Load(0);

        // Load on scene 0 hides both buttons, so neither click gets through and neither quitting
        // nor a sound toggle happens.
        Assert.False(host.Click("KapatYes"));
        Assert.False(host.Click("SesYok"));

        Assert.False(Application.QuitRequested);
        Assert.Equal(1, AnaMenu.SesVarmi);
    }
}
