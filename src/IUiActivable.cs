/// <summary>
/// A part of the UI that is shown and hidden.
/// </summary>
public interface IUiActivable
{
    bool IsActive
    {
        get;
    }

    void Show();

    void Hide();
}
