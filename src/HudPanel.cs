/// <summary>
/// A panel of the HUD, shown and hidden with its GameObject.
/// </summary>
public class HudPanel : BaseComponent
{
    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
