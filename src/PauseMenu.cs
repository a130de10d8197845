/// <summary>
/// Menu shown while the game is paused.
/// </summary>
public class PauseMenu : BaseComponent
{
    public void SetActive(bool active)
    {
        gameObject.SetActive(active);
    }

    public void ShowPause(bool show)
    {
        SetActive(show);
    }
}
