/*
 * Tests menus, screens and settings. It covers the splash fade and the scene load after it, the
 * daily prize wheel and its timer, theme sprites and colours chosen from saved data, resolution
 * and frame-rate toggles saved and reapplied on start, camera letterboxing and the FPS log. Wheel
 * and Settings build the shared fixtures. Settings-style fixtures fill every public field of one
 * UI type by reflection so each component finds its parts.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : GameTest
{
    [Fact]
    public void SplashWaitsFadesThenLoadsTheGameScene()
    {
        var fading = Add<FadingScreenCtrl>(f => f.fadeImage = On<Image>(f));
        Add<ContinueSplashScreen>(s => s.fadingScreenCtrl = fading);
        Run(2f);
        // Two seconds in, the fade image is about half opaque and the fade is not done.
        Assert.InRange(fading.fadeImage.color.a, 0.4f, 0.6f);
        Assert.False(fading.fadedOUT);
        Run(0.6f);
        Assert.True(fading.fadedOUT);
        Assert.Equal(1f, fading.fadeImage.color.a);
        // Once the fade completes, the next scene is loaded.
        Assert.Equal(372, SceneManager.GetActiveScene().buildIndex);
    }

    static DailyBonus Wheel()
    {
        // All three prizes are 25, so any spin pays 25.
        var wheel = Add<SpinWheel>(w => { w.prizes = new[] { 25, 25, 25 }; w.congratsPanel = Panel(); w.prizeText = On<Text>(w); });
        return Add<DailyBonus>(b =>
        {
            b.wheelTimer = On<Text>(b);
            b.overlay = Panel();
            b.ratoAnimator = On<Animator>(b);
            b.btn_wheel = On<Button>(b);
            b.spinWheel = wheel;
            // 3600000 ms is one hour between spins.
            b.msToWait = 3600000f;
        });
    }

    [Fact]
    public void ASpinPaysItsPrizeAndShowsTheCongratulations()
    {
        Data();
        var bonus = Wheel();
        Run();
        Assert.Equal("Ready to spin!", bonus.wheelTimer.text);
        bonus.WheelSpinned();
        Assert.False(bonus.btn_wheel.interactable);
        Assert.True(bonus.overlay.activeSelf);
        // The spin time is saved under LastWheelSpin.
        Assert.NotEqual("0", PlayerPrefs.GetString("LastWheelSpin", "0"));
        Run(0.9f);
        // By 0.9 s the wheel no longer accepts spins.
        Assert.False(bonus.spinWheel.allowedToSpin);
        Run(5f);
        Assert.Equal(25, Data().catDollars);
        // The prize is added to catDollars and written to game.json in the save folder.
        Assert.Contains("\"catDollars\":25", File.ReadAllText(Path.Combine(save, "game.json")));
        Assert.True(bonus.spinWheel.congratsPanel.activeSelf);
        Assert.Equal("25", bonus.spinWheel.prizeText.text);
        Assert.Equal(2, bonus.ratoAnimator.parameters["IsVirsaus"]);
    }

    [Fact]
    public void TheWheelStaysLockedShowingTheTimeLeftInWholeSeconds()
    {
        Data();
        PlayerPrefs.SetString("LastWheelSpin", System.DateTime.Now.AddSeconds(-300).Ticks.ToString());
        var bonus = Wheel();
        // The last spin was 300 s ago, so 3659.7 s remain; the timer drops the 0.7 and shows 1h
        // 00m 59s.
        bonus.msToWait = 300000f + 3600000f + 59700f;
        Run();
        Assert.False(bonus.btn_wheel.interactable);
        Assert.Equal("1h 00m 59s", bonus.wheelTimer.text);
        // A wait of 299 s is shorter than the 300 s already past, so the wheel unlocks.
        bonus.msToWait = 299000f;
        Run();
        Assert.Equal("Ready to spin!", bonus.wheelTimer.text);
        Assert.True(bonus.btn_wheel.interactable);
    }

    [Theory]
    [InlineData(1, 17, "btnRest/01", 86)]
    [InlineData(4, 23, "btnRest/02", 115)]
    [InlineData(7, 34, "btn_all/31", 177)]
    public void ButtonsTakeTheSpritesAndColoursOfTheSavedTheme(int tileColor, int pause, string leaderboard, byte background)
    {
        Data().tileColor = tileColor;
        var notes = new[] { new Sprite(), new Sprite(), new Sprite() };
        var chooser = Add<btnColorChooser>(b =>
        {
            // Every public Image field gets the Image from On so each themed button has a target.
            foreach (var f in typeof(btnColorChooser).GetFields().Where(f => f.FieldType == typeof(Image))) f.SetValue(b, On<Image>(b));
            (b.elekrineNata, b.zaliaNata, b.violetineNata) = (notes[0], notes[1], notes[2]);
        });
        Assert.Equal(pause.ToString("00"), chooser.btnPauseOriginaliamUI.sprite.name);
        Assert.Equal(leaderboard.Split('/')[1], chooser.leaderboard.sprite.name);
        // tileColor 1 picks the first note sprite, 4 the second and any other value the third.
        Assert.Same(notes[tileColor == 1 ? 0 : tileColor == 4 ? 1 : 2], chooser.musicHandle.sprite);
        // The background's red channel is the byte value over 255, as stored in a Color.
        Assert.Equal(background / 255f, chooser.soundBackgroundColor.color.r);
    }

    [Fact]
    public void SettingsPanelTurnsOnTheSavedResolutionAndFrameRate()
    {
        Data().ScreenX = 1280;
        Data().targetFPS = 30;
        var settings = Settings();
        Run();
        // Saved width 1280 and 30 fps turn on exactly their matching toggles.
        Assert.True(settings.trecias.isOn && settings.FPStrisdesimt.isOn);
        Assert.False(settings.antras.isOn || settings.FPSsesiasdesimtl.isOn);
    }

    static ScreenResolutionSettings Settings() => Add<ScreenResolutionSettings>(s =>
    {
        foreach (var f in typeof(ScreenResolutionSettings).GetFields().Where(f => f.FieldType == typeof(Toggle))) f.SetValue(s, On<Toggle>(s));
    });

    [Fact]
    public void AToggleSavesAndAppliesItsChoiceAndTheNextStartAppliesItToo()
    {
        Data();
        var settings = Settings();
        var toggle = Add<ScreenSettings>(s => { s.screenResolutionTest = settings.gameObject; s.ScreenasX = 1024; s.ScreenasY = 576; s.FPS = 30; });
        toggle.SendScreenSettings(true);
        toggle.ChangeFPS(true);
        // Both calls apply at once to the screen size and the target frame rate.
        Assert.Equal((1024, 576, 30), (Screen.width, Screen.height, Application.targetFrameRate));
        // After the world reset only the saved data remains, and the next start must reapply it.
        World.Reset(save);
        Data();
        Run();
        Assert.Equal((1024, 576, 30), (Screen.width, Screen.height, Application.targetFrameRate));
    }

    [Theory]
    [InlineData(1024, 768, 43, 1f, 0.75f)]
    [InlineData(1440, 960, 32, 1f, 0.844f)]
    [InlineData(2160, 1080, 169, 0.889f, 1f)]
    public void ScreenTestLetterboxesTheCameraToSixteenByNine(int width, int height, int bucket, float rectWidth, float rectHeight)
    {
        Data();
        Run();
        (Screen.width, Screen.height) = (width, height);
        var cam = On<Camera>(Add<ScreenTest>());
        Run();
        Assert.Equal(bucket, Data().AspectRatioScreen);
        Assert.Equal(rectWidth, cam.rect.width, 3);
        Assert.Equal(rectHeight, cam.rect.height, 3);
        Assert.Equal((1f - rectWidth) / 2f, cam.rect.x, 3);
        // The rect is centred, leaving equal bars on each side.
        Assert.Equal((1f - rectHeight) / 2f, cam.rect.y, 3);
    }

    [Fact]
    public void ResolutionChangerGivesTheCameraItsAspect()
    {
        var changer = Add<ScreenResolutionChanger>(c => { c.cam = On<Camera>(c); c.targetAspect = 16f / 9f; });
        Run();
        Assert.Equal(16f / 9f, changer.cam.aspect);
    }

    [Fact]
    public void FpsCounterLogsTheFramesOfEachSecond()
    {
        var log = new StringWriter();
        // Console output is captured so the logged line can be searched.
        System.Console.SetOut(log);
        Add<Debug_FPS>();
        // Frames of 0.125 s give 8 per second, and 2.1 s spans at least one full second.
        Run(2.1f, 0.125f);
        Assert.Contains("FPS: 8", log.ToString());
    }
}
