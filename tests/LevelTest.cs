using DG.Tweening;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a newly loaded level after its first frame, out of a cutscene, at time scale 1.
/// </summary>
public abstract class LevelTest
{
    protected readonly Level Level;

    protected LevelTest()
    {
        DOTween.KillAll();
        GameManager.EndCutscene();
        Time.timeScale = 1;
        Level = Level.Load();
        Level.Run(0.05f);
    }

    protected T Get<T>()
    {
        return Level.Character.GetComponent<T>();
    }
}
