// Replacement for the tween library's extension methods: settings, Kill and the UI fade.
using System;
using UnityEngine;

namespace DG.Tweening;

public static class TweenExtensions
{
    public static T SetDelay<T>(this T tween, float delay) where T : Tween
    {
        tween.delay = delay;
        return tween;
    }

    /// <summary>
    /// An independent update runs on unscaled time, so it goes on while the game is paused.
    /// </summary>
    public static T SetUpdate<T>(this T tween, bool isIndependentUpdate) where T : Tween
    {
        tween.unscaled = isIndependentUpdate;
        return tween;
    }

    public static T OnStart<T>(this T tween, Action action) where T : Tween
    {
        tween.onStart = action;
        return tween;
    }

    public static T OnComplete<T>(this T tween, Action action) where T : Tween
    {
        tween.onComplete = action;
        return tween;
    }

    /// <summary>
    /// Stops the tween where it is; a null tween is ignored.
    /// </summary>
    public static void Kill(this Tween tween)
    {
        if (tween != null)
        {
            DOTween.Kill(tween);
        }
    }

    public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
    {
        return DOTween.To(() => target.alpha, a => target.alpha = a, endValue, duration);
    }
}
