/// <summary>
/// Sound settings of the game: the volume effects play at.
/// </summary>
public static class SoundManager
{
    public static float SfxVolume
    {
        get;
        private set;
    } = 1f;

    public static void SetSfxVolume(float volume)
    {
        SfxVolume = volume;
    }
}
