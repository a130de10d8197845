/// <summary>
/// The state every component has saved: whether it is enabled.
/// </summary>
public class ResetBaseComponent : IResetComponent<BaseComponent>
{
    private bool enabled;

    public void Save(BaseComponent component)
    {
        enabled = component.enabled;
    }

    public void Reset(BaseComponent component)
    {
        component.enabled = enabled;
    }
}
