// Replacement for DG.Tweening.DOTween of the tween library: makes tweens and runs them each frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening;

public static class DOTween
{
    private static readonly List<Tween> Tweens = new List<Tween>();

    public static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration)
    {
        var tweener = new Tweener(getter, setter, endValue, duration);
        Tweens.Add(tweener);
        return tweener;
    }

    public static void KillAll()
    {
        Tweens.ToList().ForEach(Kill);
    }

    internal static void Kill(Tween tween)
    {
        tween.killed = true;
        Tweens.Remove(tween);
    }

    /// <summary>
    /// Starts each tween whose delay is over, moves it, and completes it exactly on its end.
    /// </summary>
    internal static void Update()
    {
        foreach (Tween tween in Tweens.ToList().Where(t => !t.killed))
        {
            tween.elapsed += tween.unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
            if (tween.elapsed < tween.delay - Engine.Epsilon)
            {
                continue;
            }
            if (!tween.started)
            {
                tween.started = true;
                tween.Begin();
                tween.onStart?.Invoke();
            }
            bool complete = tween.elapsed >= tween.delay + tween.duration - Engine.Epsilon;
            tween.Apply(complete ? 1f : (tween.elapsed - tween.delay) / tween.duration);
            if (complete)
            {
                Kill(tween);
                tween.onComplete?.Invoke();
            }
        }
    }
}
