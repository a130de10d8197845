using System.Collections.Generic;

/// <summary>
/// Plays a sound event whose named parameters choose how it sounds.
/// </summary>
public class SoundEventPlayer : SoundPlayer
{
    private readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

    public void PlayWithParam(string name, float value)
    {
        parameters[name] = value;
        Play();
    }

    public float GetParam(string name)
    {
        return parameters[name];
    }
}
