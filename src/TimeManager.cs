using UnityEngine;

/// <summary>
/// Speed of the game's time.
/// </summary>
public class TimeManager : ComponentSingleton<TimeManager>
{
    public void ForceTimeScale(float timeScale)
    {
        Time.timeScale = timeScale;
    }
}
