/*
 * Drives the HUD around cutscenes and the hold-to-skip button. StartCutscene, run as a coroutine,
 * forces time scale to 1, hides the game HUD and the cursor, and after a second triggers the
 * highlight animation. StopCutscene brings the HUD and cursor back. Skip input fades the button in
 * and holds it. The pause event subscribed in OnCreate blanks the button and blocks skip input
 * until unpaused.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class CutsceneHud : ComponentSingleton<CutsceneHud>
{
    [SerializeField]
    private Animator animator;

    [SerializeField]
    private HoldButton button;

    [SerializeField]
    private CanvasGroup buttonGroup;

    [SerializeField]
    private float highlightSpeed = 1f;

    [SerializeField]
    private float hideAfter = 1f;

    private Tween fade;

    private bool paused;

    protected override void OnCreate()
    {
        GameManager.OnChangePause += OnPause;
        animator.SetFloat("Speed", highlightSpeed);
    }

    public void OnDestroy()
    {
        if (ApplicationClosing)
        {
            return;
        }

        GameManager.OnChangePause -= OnPause;
    }

    public IEnumerator StartCutscene(bool animateHud)
    {
        // Does nothing unless GameManager already reports a cutscene, so that state must be set
        // before this coroutine starts.
        if (GameManager.InCutscene())
        {
            ComponentSingleton<TimeManager>.Instance.ForceTimeScale(1f);
            if (animateHud)
            {
                ComponentSingleton<GameHud>.Instance.HideHud();
            }
            else
            {
                ComponentSingleton<GameHud>.Instance.SetVisible(false, true);
            }

            ComponentSingleton<GameHud>.Instance.DialoguesCanvas.enabled = true;
            CursorManager.ShowCursor(false);
            yield return Wait.ForOneSecond;
            animator.SetTrigger("Highlight");
        }
    }

    public void StopCutscene(bool animateHud)
    {
        ComponentSingleton<GameHud>.Instance.SetVisible(true, false);
        ComponentSingleton<GameHud>.Instance.DialoguesCanvas.enabled = true;
        CursorManager.ShowCursor(true);
    }

    private void OnPause(bool pause)
    {
        paused = pause;
        button.StopHolding();
        buttonGroup.alpha = 0;
    }

    public void OnButtonReset()
    {
        // After hideAfter seconds the button fades out. The call is kept in fade so a later skip
        // press can kill it.
        fade = Timer.DelayedCall(hideAfter, HideButton);
    }

    private void HideButton()
    {
        fade.Kill();
        fade = buttonGroup.DOFade(0, 0.4f);
    }

    public void StartSkip()
    {
        if (paused)
        {
            return;
        }
        animator.StopPlayback();
        animator.enabled = false;
        button.StartHolding();
        // Killing the previous fade, including a pending hide call, keeps an earlier fade-out from
        // overriding this fade-in.
        fade.Kill();
        fade = buttonGroup.DOFade(1f, 0.2f);
    }

    public void StopSkip()
    {
        if (paused)
        {
            return;
        }
        button.StopHolding();
    }
}
