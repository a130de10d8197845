// Stand-in for the engine's UnityEngine.Time: the clock the frame loop advances.
namespace UnityEngine;

public static class Time
{
    public static float deltaTime { get; internal set; }

    public static float unscaledDeltaTime { get; internal set; }

    public static float time { get; internal set; }

    public static float timeScale { get; set; } = 1f;
}
