using UnityEngine;

/// <summary>
/// Following a target, and putting a pooled component back to its saved state.
/// </summary>
public static class ComponentExtensions
{
    /// <summary>
    /// Keeps the object at its present offset from target, every frame.
    /// </summary>
    public static void Follow(this GameObject gameObject, Transform target)
    {
        TargetOverlay overlay = gameObject.GetComponent<TargetOverlay>() ?? gameObject.AddComponent<TargetOverlay>();
        overlay.Target = target;
        overlay.Offset = gameObject.transform.position - target.position;
    }

    /// <summary>
    /// Restores the component from the state saved when its pooled instance was made.
    /// </summary>
    public static void Reset<TReset, T>(this BaseComponent component, T target) where TReset : IResetComponent<T>
    {
        ((TReset)ComponentSingleton<GamePoolManager>.Instance.GetSavedState(component)).Reset(target);
    }
}
