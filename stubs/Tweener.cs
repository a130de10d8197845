// Replacement for DG.Tweening.Tweener of the tween library: moves one value.
using System;

namespace DG.Tweening;

public class Tweener : Tween
{
    private readonly Func<float> getter;

    private readonly Action<float> setter;

    private readonly float endValue;

    private float startValue;

    internal Tweener(Func<float> getter, Action<float> setter, float endValue, float duration)
    {
        this.getter = getter;
        this.setter = setter;
        this.endValue = endValue;
        this.duration = duration;
    }

    internal override void Begin()
    {
        startValue = getter();
    }

    internal override void Apply(float progress)
    {
        // Linear, with no easing, while DOTween eases with OutQuad by default.
        setter(startValue + (endValue - startValue) * progress);
    }
}
