/*
 * Pooled floating text on the screen-space canvas for reward unlocks and DNA cost popups. The
 * static Show methods spawn an instance from the pool, fill that instance's own TextParameters
 * preset and call Play. Play places the text at a target overlay or a fixed position, sets its
 * style and schedules OnStart after the delay, which enables the text and plays an animation. It
 * also schedules OnComplete, which may despawn the text. On despawn, the reset object restores
 * font settings, blanks the text and kills pending tweens.
 */
using DG.Tweening;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class IngameText : BaseComponent
{
    [SerializeField]
    private Text text;

    [SerializeField]
    private TargetOverlay target;

    [SerializeField]
    private Animator animator;

    [SerializeField]
    private Timer duration;

    private Tween textTween;

    private Tweener textTweener;

    /// <summary>
    /// Duration -1 sends Play down the no-duration branch, so the mutation text stays until
    /// HideMutationText replays it with the hide preset, which despawns after 0.25 seconds.
    /// </summary>
    private readonly TextParameters mutationShow = new TextParameters
    {
        Duration = -1f,
        Offset = new Vector3(0, -0.25f),
        DespawnOnComplete = false,
        Animation = AnimationType.ShowMutation,
    };

    /// <summary>
    /// DontChangeColor keeps the colour the show preset set, so the hide animation stays green or
    /// red.
    /// </summary>
    private readonly TextParameters mutationHide = new TextParameters
    {
        Duration = 0.25f,
        DespawnOnComplete = true,
        Animation = AnimationType.HideMutation,
        Color = TextParameters.DontChangeColor,
    };

    private readonly TextParameters unlock = new TextParameters
    {
        Duration = 4f,
        DespawnOnComplete = true,
        Animation = AnimationType.ShowReward,
        Color = TextParameters.PositiveColor
    };

    private static readonly StringBuilder stringBuilder = new StringBuilder();

    /// <summary>
    /// Cache of formatted cost strings keyed by cost, so a repeated cost reuses its string. Being
    /// static, it gains one entry per distinct cost.
    /// </summary>
    private static readonly Dictionary<int, string> mutationTexts = new Dictionary<int, string>();

    public enum AnimationType
    {
        None, ShowReward, ShowMutation, HideMutation,
    }

    public static void ShowUnlockText(string text, float delay, Transform target, Vector2 offset, params object[] textParam)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        var ingameText = GetNewText();
        ingameText.unlock.Target = target;
        ingameText.unlock.Delay = delay;
        ingameText.unlock.Offset = offset;
        ingameText.Play(ingameText.unlock, FormatText(text, textParam));
    }

    public static IngameText ShowMutationText(int mutationCost, Transform target)
    {
        // A zero cost shows nothing and returns null, so callers must handle null.
        if (mutationCost == 0)
        {
            return null;
        }

        string str;
        if (!mutationTexts.ContainsKey(mutationCost))
        {
            // Negative numbers already carry their minus sign, so only positive costs get a plus:
            // 5 gives "+5 DNA" and -3 gives "-3 DNA".
            str = FormatText(mutationCost >= 0 ? "+{0} DNA" : "{0} DNA", mutationCost);
            mutationTexts.Add(mutationCost, str);
        }
        else
        {
            str = mutationTexts[mutationCost];
        }

        var ingameText = GetNewText();
        ingameText.mutationShow.Target = target;
        ingameText.mutationShow.Color = mutationCost > 0 ? TextParameters.PositiveColor : TextParameters.NegativeColor;
        return ingameText.Play(ingameText.mutationShow, str);
    }

    public static string FormatText(string str, params object[] textParam)
    {
        stringBuilder.Length = 0;
        return stringBuilder.AppendFormat(str, textParam).ToString();
    }

    public void HideMutationText(Transform target)
    {
        mutationHide.Target = target;
        Play(mutationHide, text.text);
    }

    private IngameText Play(TextParameters parameter, string str = null)
    {
        if (parameter.Target != null)
        {
            this.target.Target = parameter.Target;
            this.target.Offset = parameter.Offset;
        }
        else
        {
            transform.position = parameter.Position + parameter.Offset;
        }

        text.text = str;
        // The text stays hidden until OnStart runs after the delay.
        text.enabled = false;
        if (parameter.Color != TextParameters.DontChangeColor)
        {
            text.color = parameter.Color;
        }

        text.fontSize = parameter.FontSize;
        text.fontStyle = parameter.FontStyle;

        if (parameter.Duration >= 0)
        {
            textTweener = Timer.DelayedCall(parameter.Delay, parameter.Duration, () => OnStart(parameter),
                () => OnComplete(parameter), true);
        }
        else
        {
            // With a negative duration, OnComplete runs right away instead of after a tween. The
            // mutation-show preset does not despawn, so the text remains.
            textTween = Timer.DelayedCall(parameter.Delay, () => OnStart(parameter), true);
            OnComplete(parameter);
        }

        return this;
    }

    private void OnStart(TextParameters parameter)
    {
        text.enabled = true;
        switch (parameter.Animation)
        {
            case AnimationType.ShowReward:
                animator.Play("ShowRewardText");
                break;
            case AnimationType.ShowMutation:
                animator.Play("ShowMutationText");
                break;
            case AnimationType.HideMutation:
                animator.Play("HideMutationText");
                break;
        }
    }

    private void OnComplete(TextParameters parameter)
    {
        if (parameter.DespawnOnComplete)
        {
            ComponentSingleton<GamePoolManager>.Instance.Despawn(transform);
        }
    }

    private static IngameText GetNewText()
    {
        // Spawned by pool name under the screen-space canvas. Local scale is reset because
        // reparenting under the canvas can change it.
        var result = ComponentSingleton<GamePoolManager>.Instance.Spawn("IngameText", ComponentSingleton<GameHud>.Instance.ScreenSpaceCanvas.transform).GetComponent<IngameText>();
        result.transform.localScale = Vector3.one;
        return result;
    }

    private void OnDespawned()
    {
        this.Reset<ResetIngameText, IngameText>(this);
    }

    public override IResetComponent<BaseComponent> Save()
    {
        var result = new ResetIngameText();
        result.Save(this);
        return result;
    }

    protected class ResetIngameText : ResetBaseComponent, IResetComponent<IngameText>
    {
        [SerializeInEditor]
        private int fontSize;

        [SerializeInEditor]
        private FontStyle fontStyle;

        public void Save(IngameText component)
        {
            base.Save(component);
            fontSize = component.text.fontSize;
            fontStyle = component.text.fontStyle;
        }

        public void Reset(IngameText component)
        {
            base.Reset(component);
            component.text.enabled = false;
            component.text.text = "";
            component.text.fontSize = fontSize;
            component.text.fontStyle = fontStyle;
            // Killing both tweens stops a pending OnStart or OnComplete from acting on the reused
            // instance.
            component.textTween.Kill();
            component.textTweener.Kill();
        }
    }
}
