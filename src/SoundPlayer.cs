using UnityEngine;

/// <summary>
/// Plays a sound on its audio source at the effects volume.
/// </summary>
public class SoundPlayer : BaseComponent
{
    [SerializeField]
    private AudioSource source;

    public void Play()
    {
        source.volume = SoundManager.SfxVolume;
        source.Play();
    }

    public void Stop()
    {
        source.Stop();
    }
}
