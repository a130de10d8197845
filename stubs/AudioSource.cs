// Stand-in for the engine's UnityEngine.AudioSource: no sound device, it keeps whether it plays.
namespace UnityEngine;

public class AudioSource : Behaviour
{
    public float volume = 1f;

    public bool isPlaying { get; private set; }

    public void Play()
    {
        isPlaying = true;
    }

    public void Stop()
    {
        isPlaying = false;
    }
}
