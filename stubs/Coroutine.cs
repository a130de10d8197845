// Stand-in for the engine's UnityEngine.Coroutine: a running routine and what it waits for.
using System.Collections;

namespace UnityEngine;

public class Coroutine
{
    internal readonly MonoBehaviour owner;

    private readonly IEnumerator routine;

    internal float resumeAt;

    internal bool atEndOfFrame;

    internal Coroutine(MonoBehaviour owner, IEnumerator routine)
    {
        this.owner = owner;
        this.routine = routine;
    }

    internal void Step()
    {
        if (!routine.MoveNext())
        {
            Engine.Coroutines.Remove(this);
            return;
        }
        atEndOfFrame = routine.Current is WaitForEndOfFrame;
        var wait = routine.Current as WaitForSeconds;
        // Any other yield, a coroutine included, resumes next frame here, while Unity waits for a
        // yielded coroutine to finish.
        resumeAt = wait == null ? 0 : Time.time + wait.seconds;
    }
}
