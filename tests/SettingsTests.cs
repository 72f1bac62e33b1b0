/*
 * Drives the settings scene, loaded as level 2, through the shared host and checks its effects.
 * Each test clicks or holds inputs and then reads the AnaMenu statics, the PlayerPrefs file,
 * renderer and camera switches, cursor positions and the part materials' colours. Saved values are
 * read back only after PlayerPrefs is pointed at the file the base constructor emptied. Brand
 * presets, part cursors and colour buttons interact, so several tests depend on the order of their
 * clicks.
 */
using System;
using UnityEngine;
using Xunit;

public class SettingsTests : SceneTest
{
    /// <summary>
    /// Compares only x and y, so a cursor at a different depth from its button still counts as on
    /// it.
    /// </summary>
    bool OnCursor(string cursor, string button) =>
        Part(cursor).position.x == Part(button).position.x && Part(cursor).position.y == Part(button).position.y;

    [Fact]
    public void Start_ShowsThemePaintsSavedColoursControlTypeAndTool()
    {
        AnaMenu.Tema = "Cat";
        AnaMenu.Aparat = "Kirici";
        PlayerPrefs.SetString("ExcavatorSimulatorDetail", "Gri");
        PlayerPrefs.SetString("ExcavatorSimulatorBody", "Kirmizi");
        PlayerPrefs.SetString("ExcavatorSimulatorBoom", "Yesil");
        PlayerPrefs.SetString("ExcavatorSimulatorStick", "Beyaz");
        PlayerPrefs.SetString("ExcavatorSimulatorKontrolTipi", "ISO");

        host.Load(2);

        Assert.True(host.Get("Logo_CatArka").renderer.enabled);
        Assert.True(OnCursor("BuyukCursor", "Cat"));
        // The theme is Cat, yet the saved colours are expected rather than a Cat preset; the
        // bucket has no saved value and keeps the Sari default from the base constructor.
        Assert.Equal(new[] { Color.gray, Color.red, Color.green, Color.white, Sari }, Paints());
        // The chosen scheme's button is green and the other is gray.
        Assert.Equal((Color.gray, Color.green), (host.Get<GUITexture>("SAE_BN").color, host.Get<GUITexture>("ISO_BN").color));
        Assert.Equal((false, true, false), (Shown("ApKepce"), Shown("ApKirici"), Shown("ApMakas")));
        Assert.Equal((false, true, false), (host.Get("Claw").renderer.enabled, host.Get("Kiran").renderer.enabled, host.Get("MakasOn").renderer.enabled));
    }

    [Fact]
    public void KontrolSAEAndKontrolISO_ChooseTheControlScheme()
    {
        host.Load(2);

        host.Click("ISO_BN");
        Assert.Equal(("ISO", Color.gray, Color.green), (AnaMenu.KontrolTipi, host.Get<GUITexture>("SAE_BN").color, host.Get<GUITexture>("ISO_BN").color));

        host.Click("SAE_BN");
        Assert.Equal(("SAE", Color.green, Color.gray), (AnaMenu.KontrolTipi, host.Get<GUITexture>("SAE_BN").color, host.Get<GUITexture>("ISO_BN").color));
    }

    [Fact]
    public void ToolButton_CyclesBucketBreakerShearAndSavesAtOnce()
    {
        host.Load(2);

        // Each tuple is the button clicked, the tool it should switch to and the part that tool
        // shows; three clicks go Kepce, Kirici, Makas and back to Kepce.
        foreach (var (button, tool, part) in new[] { ("ApKepce", "Kirici", "Kiran"), ("ApKirici", "Makas", "MakasGovde"), ("ApMakas", "Kepce", "Claw") })
        {
            Assert.True(host.Click(button));
            Assert.False(Shown(button));
            Assert.Equal(tool, AnaMenu.Aparat);
            Assert.True(host.Get(part).renderer.enabled);
            // Reads go through the same file the base constructor deleted, so only values saved
            // during this test can match.
            PlayerPrefs.FilePath = PrefsFile;
            Assert.Equal(tool, PlayerPrefs.GetString("ExcavatorSimulatorUc", ""));
        }
        // After the full cycle the tool is Kepce again, so its button shows and the other tools'
        // parts are hidden.
        Assert.True(Shown("ApKepce"));
        Assert.False(host.Get("Kiran").renderer.enabled || host.Get("MakasGovde").renderer.enabled);
    }

    [Fact]
    public void Brand_ShowsOnlyItsLogosMovesTheBigCursorAndPaintsItsPreset()
    {
        host.Load(2);
        host.Click("Cat");

        host.Click("Hitachi");

        Assert.True(host.Get("Logo_HitachiSolKol").renderer.enabled);
        Assert.False(host.Get("Logo_CatSolKol").renderer.enabled);
        Assert.True(OnCursor("BuyukCursor", "Hitachi"));
        Assert.All(Paints(), c => Assert.Equal(Turuncu, c));
        Assert.Equal("Turuncu", AnaMenu.Bucket);

        host.Click("NoLogo");
        Assert.False(host.Get("Logo_HitachiSolKol").renderer.enabled);
        Assert.True(OnCursor("BuyukCursor", "NoLogo"));
    }

    [Fact]
    public void BrandPreset_ReplacesSinglePartColours_NoLogoBringsBackTheSavedOnesAndIsSaved()
    {
        PlayerPrefs.SetString("ExcavatorSimulatorTema", "Cat");
        PlayerPrefs.SetString("ExcavatorSimulatorBody", "Beyaz");
        host.Load(2);
        host.Click("Body");
        // This red is set only in the session and never saved.
        host.Click("Kirmizi");

        host.Click("JCB");
        Assert.Equal(Sari, Paint("MaterialBody"));

        // NoLogo restores the saved Beyaz from PlayerPrefs, not the unsaved Kirmizi, and both the
        // static and the material follow it.
        host.Click("NoLogo");
        Assert.Equal(("NoLogo", "Beyaz", Color.white), (AnaMenu.Tema, AnaMenu.Body, Paint("MaterialBody")));

        host.Click("Kaydet");
        PlayerPrefs.FilePath = PrefsFile;
        Assert.Equal("NoLogo", PlayerPrefs.GetString("ExcavatorSimulatorTema", ""));
    }

    [Fact]
    public void PartButton_MovesTheSmallCursorAndShowsOnlyItsCamera()
    {
        host.Load(2);
        Part("AnaGrup").rotation = Quaternion.Euler(10, 180, 0);

        host.Click("Boom");

        Assert.True(OnCursor("KucukCursor", "Boom"));
        Assert.Equal((false, false, true, false, false), (host.Get<Camera>("KameraDetail").enabled, host.Get<Camera>("KameraBody").enabled,
            host.Get<Camera>("KameraBoom").enabled, host.Get<Camera>("KameraStick").enabled, host.Get<Camera>("KameraBucket").enabled));
        var r = Part("AnaGrup").rotation;
        // The expected rotation equals Euler(10, 0, 0): sin 5° ≈ 0.087 and cos 5° ≈ 0.996, so the
        // 10° tilt is kept and the 180° turn set above is expected to be gone.
        Assert.Equal((0.087f, 0f, 0f, 0.996f), (MathF.Round(r.x, 3), MathF.Round(r.y, 3), MathF.Round(r.z, 3), MathF.Round(r.w, 3)));
    }

    [Fact]
    public void Colour_RepaintsThePartUnderTheSmallCursorAndRecordsItsName()
    {
        host.Load(2);
        host.Click("Stick");

        host.Click("Yesil");

        // Detail stays black from the base Siyah, only the stick turns green, and the other three
        // keep Sari.
        Assert.Equal(new[] { Color.black, Sari, Sari, Color.green, Sari }, Paints());
        Assert.Equal(("Yesil", "Sari"), (AnaMenu.Stick, AnaMenu.Boom));
    }

    [Fact]
    public void Colour_WithTheSmallCursorOnNoPart_ChangesNothing()
    {
        // No part button is clicked, so the small cursor sits on no part.
        host.Load(2);
        var before = Paints();

        host.Click("Kirmizi");

        Assert.Equal(before, Paints());
        Assert.DoesNotContain("Kirmizi", new[] { AnaMenu.Detail, AnaMenu.Body, AnaMenu.Boom, AnaMenu.Stick, AnaMenu.Bucket });
    }

    [Fact]
    public void KaydetOrEscape_SavesThemeColoursAndControlTypeThenLoadsTheMenu()
    {
        host.Load(2);
        host.Click("Deere");
        host.Click("Bucket");
        host.Click("Gri");
        host.Click("ISO_BN");

        host.Hold(KeyCode.Escape, 1);
        Assert.Equal(0, host.Scene);
        PlayerPrefs.FilePath = PrefsFile;
        // The boom was never painted here, so its saved Siyah rather than the default Sari comes
        // from the Deere preset.
        Assert.Equal(("Deere", "Gri", "Siyah", "ISO"), (PlayerPrefs.GetString("ExcavatorSimulatorTema", ""), PlayerPrefs.GetString("ExcavatorSimulatorBucket", ""),
            PlayerPrefs.GetString("ExcavatorSimulatorBoom", ""), PlayerPrefs.GetString("ExcavatorSimulatorKontrolTipi", "")));

        // Reopens settings from the menu to check that the Kaydet button saves and leaves the same
        // way Escape does.
        host.Click("SettingsBn");
        host.Click("Body");
        host.Click("Beyaz");
        host.Click("Kaydet");
        Assert.Equal(0, host.Scene);
        PlayerPrefs.FilePath = PrefsFile;
        Assert.Equal("Beyaz", PlayerPrefs.GetString("ExcavatorSimulatorBody", ""));
    }
}
