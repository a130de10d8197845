using System;

/// <summary>
/// State of the running game: pause, told through OnChangePause, and whether a cutscene runs.
/// </summary>
public static class GameManager
{
    private static bool inCutscene;

    public static event Action<bool> OnChangePause;

    public static void SetPause(bool pause)
    {
        if (OnChangePause != null)
        {
            OnChangePause(pause);
        }
    }

    public static void StartCutscene()
    {
        inCutscene = true;
    }

    public static void EndCutscene()
    {
        inCutscene = false;
    }

    public static bool InCutscene()
    {
        return inCutscene;
    }
}
