using Framework.Events;
using UnityEngine;

/// <summary>
/// Button acting while held; letting it go sends ButtonReset.
/// </summary>
public class HoldButton : BaseComponent
{
    [HideInInspector]
    public SignalSender ButtonReset;

    public bool IsHolding
    {
        get;
        private set;
    }

    public void StartHolding()
    {
        IsHolding = true;
    }

    public void StopHolding()
    {
        IsHolding = false;
        ButtonReset.Send(null);
    }
}
