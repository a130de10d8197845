// Stand-in for the engine's UnityEngine.Animator: no clips and no events, it keeps what it was told.
using System.Collections.Generic;

namespace UnityEngine;

public class Animator : Behaviour
{
    public readonly HashSet<string> triggers = new HashSet<string>();

    private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

    public string state { get; private set; }

    public void Play(string stateName)
    {
        state = stateName;
    }

    public void SetTrigger(string name)
    {
        triggers.Add(name);
    }

    public void SetFloat(string name, float value)
    {
        floats[name] = value;
    }

    public float GetFloat(string name)
    {
        return floats[name];
    }

    /// <summary>
    /// Leaves the recorder's playback mode; the stand-in records nothing, so nothing changes.
    /// </summary>
    public void StopPlayback()
    {
    }
}
