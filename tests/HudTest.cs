/*
 * Checks GameHud and its related singletons: the HUD's starting state, what pause, level end,
 * toggling and cutscenes do to the canvases and the cursor, the end credits' sound, shake and
 * fade, the skip button's fade, and the health bar's two sliders and its register rules. Timed
 * checks place the end of a tween or coroutine between two runs of the level.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HudTest : LevelTest
{
    private readonly GameHud hud;

    private readonly Canvas[] canvases;

    public HudTest()
    {
        hud = GameHud.Instance;
        canvases = new[] { TooltipManager.Instance.Canvas, hud.ScreenSpaceCanvas, hud.WorldSpaceCanvas, hud.CutsceneCanvas, hud.DialoguesCanvas };
    }

    [Fact]
    public void FirstFrameSetsUpTheHud()
    {
        Assert.True(hud != null && !hud.PauseMenu.gameObject.activeSelf && !hud.InfoText.enabled && hud.InfoText.text == "");
        Assert.Equal("SetHidden", hud.HealthBar.GetComponent<Animator>().state);
        Assert.Equal(0, EndCredits.Instance.GetComponent<CanvasGroup>().alpha);
        Assert.Equal(2, CutsceneHud.Instance.GetComponent<Animator>().GetFloat("Speed"));
    }

    [Fact]
    public void PauseHidesTheGameCanvasesAndResumeBringsThemBack()
    {
        MutationSelector.Instance.SelectedMutation = Level.Tank;
        // The cursor is hidden first so that the pause has to show it; once a cutscene has
        // started, unpausing is expected to leave it hidden.
        Cursor.visible = false;
        GameManager.SetPause(true);
        Assert.All(canvases, c => Assert.False(c.enabled));
        Assert.True(hud.PauseMenu.gameObject.activeSelf && Cursor.visible && Cursor.texture == Level.Tank.DefaultCursor);
        GameManager.SetPause(false);
        Assert.All(canvases, c => Assert.True(c.enabled));
        GameManager.StartCutscene();
        GameManager.SetPause(false);
        Assert.False(Cursor.visible);
    }

    [Fact]
    public void LevelEndHidesTheUiAndStopsTheCamera()
    {
        Vector3 start = Camera.main.transform.position;
        CameraShaker.Instance.Shake(start, 1, 1, 1);
        Level.Run(0.1f);
        hud.HideUiForLevelEnd();
        Assert.Equal(start, Camera.main.transform.position);
        Assert.All(canvases, c => Assert.False(c.enabled));
        Assert.False(hud.TimerHud.gameObject.activeSelf || CameraZoom.Instance.AllowZooming || CameraScroll.Instance.AllowScrolling);
        hud.ShowHud();
        Assert.True(hud.ObjectiveHud.gameObject.activeSelf && hud.ScreenSpaceCanvas.enabled);
    }

    [Fact]
    public void ToggleFollowsTheLastCanvasAndCutscenesKeepTheHudHidden()
    {
        hud.CutsceneCanvas.enabled = false;
        // With CutsceneCanvas disabled, one toggle is expected to enable it while the dialogue,
        // editor and tooltip canvases stay off.
        hud.ToggleHud();
        Assert.True(hud.CutsceneCanvas.enabled);
        Assert.False(hud.DialoguesCanvas.enabled || hud.EditorCanvas.enabled || TooltipManager.Instance.Canvas.enabled);
        hud.HideHud();
        GameManager.StartCutscene();
        // While a cutscene runs, none of ToggleHud, ShowHud or SetVisible may bring back the
        // dialogue canvas or TimeHud, and each group in CanvasToHide stays at alpha 0.
        hud.ToggleHud();
        hud.ShowHud();
        hud.SetVisible(true, true);
        Assert.False(hud.DialoguesCanvas.enabled || hud.TimeHud.gameObject.activeSelf);
        Assert.All(hud.CanvasToHide, g => Assert.Equal(0, g.alpha));
    }

    [Fact]
    public void EndCreditsPlayShakeAndFadeIn()
    {
        Vector3 start = Camera.main.transform.position;
        EndCredits.Instance.Show();
        Assert.True(EndCredits.Instance.GetComponent<AudioSource>().isPlaying && SoundManager.SfxVolume == 0);
        // After 0.1 s the camera has moved but alpha is still 0; by 0.2 s alpha is exactly 1, as
        // DOTween.Update applies progress 1 once elapsed is within 1e-4 of delay plus duration,
        // and by 1.05 s the camera is back at its start.
        Level.Run(0.1f);
        Assert.NotEqual(start, Camera.main.transform.position);
        Assert.Equal(0, EndCredits.Instance.GetComponent<CanvasGroup>().alpha);
        Level.Run(0.1f);
        Assert.Equal(1, EndCredits.Instance.GetComponent<CanvasGroup>().alpha);
        Level.Run(0.85f);
        Assert.Equal(start, Camera.main.transform.position);
    }

    [Fact]
    public void CutsceneHidesTheHudAndHighlightsAfterOneSecond()
    {
        CutsceneHud cutscene = CutsceneHud.Instance;
        // At a time scale of 0.5, StartCutscene(true) is expected to leave the scale alone; after
        // GameManager.StartCutscene, StartCutscene(false) sets it to 1.
        Time.timeScale = 0.5f;
        cutscene.StartCoroutine(cutscene.StartCutscene(true));
        Assert.Equal(0.5f, Time.timeScale);
        GameManager.StartCutscene();
        cutscene.StartCoroutine(cutscene.StartCutscene(false));
        Assert.Equal(1, Time.timeScale);
        Assert.All(hud.CanvasToHide, g => Assert.Equal(0, g.alpha));
        Assert.True(hud.TimeHud.gameObject.activeSelf && !hud.ScreenSpaceCanvas.enabled && !Cursor.visible);
        cutscene.StartCoroutine(cutscene.StartCutscene(true));
        Assert.False(hud.TimeHud.gameObject.activeSelf);
        // The Highlight trigger is expected after 0.95 s but by 1 s from the last
        // StartCutscene(true).
        Level.Run(0.95f);
        Assert.Empty(cutscene.GetComponent<Animator>().triggers);
        Level.Run(0.05f);
        Assert.Contains("Highlight", cutscene.GetComponent<Animator>().triggers);
        GameManager.EndCutscene();
        cutscene.StopCutscene(true);
        Assert.True(hud.ScreenSpaceCanvas.enabled && hud.DialoguesCanvas.enabled && Cursor.visible);
    }

    [Fact]
    public void SkipButtonShowsWhileHeldFadesAfterReleaseAndWaitsOutThePause()
    {
        CutsceneHud cutscene = CutsceneHud.Instance;
        HoldButton button = cutscene.gameObject.GetComponentsInChildren<HoldButton>()[0];
        CanvasGroup group = button.GetComponent<CanvasGroup>();
        cutscene.StartSkip();
        Assert.True(button.IsHolding && !cutscene.GetComponent<Animator>().enabled);
        Level.Run(0.2f);
        Assert.Equal(1, group.alpha);
        // After release the button stays visible for a while, is roughly half faded 1.2 s later
        // and gone 0.2 s after that; since Tweener interpolates linearly, these checks bound when
        // the fade runs.
        cutscene.StopSkip();
        Level.Run(1.2f);
        Assert.InRange(group.alpha, 0.4f, 0.6f);
        Level.Run(0.2f);
        Assert.Equal(0, group.alpha);
        cutscene.StartSkip();
        // Pausing while held is expected to release the hold, and StartSkip is refused until the
        // pause ends.
        GameManager.SetPause(true);
        cutscene.StartSkip();
        Assert.False(button.IsHolding);
        GameManager.SetPause(false);
        cutscene.StartSkip();
        Assert.True(button.IsHolding);
    }

    [Fact]
    public void DamageMovesTheMainSliderThenTheDrain()
    {
        Health health = Level.Character.Components.Health;
        Slider[] sliders = hud.HealthBar.gameObject.GetComponentsInChildren<Slider>();
        hud.HealthBar.Register(health);
        Assert.All(sliders, s => Assert.Equal((100f, 100f), (s.maxValue, s.value)));
        health.Damage(30, DamageType.Normal);
        // For 30 damage the main slider is between 71 and 99 at 0.1 s and at 70 by 0.25 s, while
        // the drain slider still shows 100 at 0.2 s and reaches 70 by 0.4 s; sliders come in
        // GetComponentsInChildren order, own components first.
        Level.Run(0.1f);
        Assert.InRange(sliders[0].value, 71, 99);
        Level.Run(0.1f);
        Assert.Equal(100, sliders[1].value);
        Level.Run(0.05f);
        Assert.Equal(70, sliders[0].value);
        Level.Run(0.15f);
        Assert.Equal(70, sliders[1].value);
    }

    [Fact]
    public void RegisterRefusesOthersAndUnregisterWaitsForTheEndOfTheFrame()
    {
        HealthBar bar = hud.HealthBar;
        Health health = Level.Character.Components.Health;
        var warnings = new StringWriter();
        Console.SetError(warnings);
        Health other = new GameObject("Other").AddComponent<Health>();
        Level.Run(0.05f);
        bar.Register(null);
        bar.Register(health);
        bar.Register(other);
        bar.Unregister(other);
        Level.Run(0.05f);
        other.Damage(50, DamageType.Normal);
        // Unregister is expected to take effect only at the end of the frame: the 10 damage dealt
        // in the same frame still moves the slider to 90, and the 10 dealt afterwards does not.
        bar.Unregister(health);
        health.Damage(10, DamageType.Normal);
        Level.Run(0.3f);
        health.Damage(10, DamageType.Normal);
        Level.Run(0.3f);
        Assert.Equal(90, bar.gameObject.GetComponentsInChildren<Slider>()[0].value);
        bar.Register(health);
        bar.Unregister(health);
        bar.Register(other);
        Assert.Equal(50, bar.gameObject.GetComponentsInChildren<Slider>()[0].value);
        Assert.All(new[] { "null health", "already register", "wrong reference" }, w => Assert.Contains(w, warnings.ToString()));
        // The first Hide is expected to jump to SetHidden; after Show, with alpha 1, Hide plays
        // the Hide state.
        bar.Hide();
        Assert.Equal("SetHidden", bar.GetComponent<Animator>().state);
        bar.Show();
        Assert.Equal(("Show", 1f), (bar.GetComponent<Animator>().state, bar.GetComponent<CanvasGroup>().alpha));
        bar.Hide();
        Assert.Equal("Hide", bar.GetComponent<Animator>().state);
    }
}
