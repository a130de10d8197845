// Replacement for DG.Tweening.Tween of the tween library: timing and callbacks of one tween.
using System;

namespace DG.Tweening;

public abstract class Tween
{
    internal float delay;

    internal float duration;

    internal float elapsed;

    internal bool unscaled;

    internal bool started;

    internal bool killed;

    internal Action onStart;

    internal Action onComplete;

    internal abstract void Begin();

    internal abstract void Apply(float progress);
}
