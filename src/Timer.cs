using System;
using DG.Tweening;

/// <summary>
/// Delayed calls run as tweens, so they can be killed like one.
/// </summary>
public class Timer
{
    public static Tween DelayedCall(float delay, Action callback, bool ignoreTimeScale = false)
    {
        return DOTween.To(() => 0f, x => { }, 1f, delay).SetUpdate(ignoreTimeScale).OnComplete(callback);
    }

    /// <summary>
    /// onStart runs after delay, onComplete duration later.
    /// </summary>
    public static Tweener DelayedCall(float delay, float duration, Action onStart, Action onComplete, bool ignoreTimeScale)
    {
        return DOTween.To(() => 0f, x => { }, 1f, duration).SetDelay(delay).SetUpdate(ignoreTimeScale).OnStart(onStart).OnComplete(onComplete);
    }
}
