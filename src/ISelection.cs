/// <summary>
/// Something the player selects and deselects.
/// </summary>
public interface ISelection
{
    void Select();

    void DeSelect();
}
