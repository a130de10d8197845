// Stand-in for the engine's UnityEngine.MonoBehaviour: a script with coroutines.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
    /// <summary>
    /// Runs the routine up to its first yield now, the rest in the frames it waits for.
    /// </summary>
    public Coroutine StartCoroutine(IEnumerator routine)
    {
        var coroutine = new Coroutine(this, routine);
        Engine.Coroutines.Add(coroutine);
        coroutine.Step();
        return coroutine;
    }

    public void StopAllCoroutines()
    {
        Engine.Coroutines.RemoveAll(c => c.owner == this);
    }
}
