/// <summary>
/// Something that acts only while active.
/// </summary>
public interface IActivable
{
    bool IsActive
    {
        get;
    }

    void SetActive(bool state);
}
