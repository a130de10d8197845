/*
 * Turns Unity's mouse enter, exit and click-as-button callbacks into editor-wired signals, each
 * sent with a null payload only while the object is active. Signal receivers let other objects
 * switch activation on or off, or toggle it.
 */
using Framework.Events;
using UnityEngine;

[SerializeInEditor("Clickable Object", true, true)]
public class ClickableObject : BaseComponent, IActivable
{
    [SerializeField]
    private bool isActive = true;

    [SerializeInEditor]
    [HideInInspector]
    public SignalSender MouseEnter;

    [SerializeInEditor]
    [HideInInspector]
    public SignalSender MouseExit;

    [SerializeInEditor]
    [HideInInspector]
    public SignalSender MouseClick;

    [SerializeInEditor("Is Active", true, false)]
    public bool IsActive {
        get { return isActive; }
        private set { isActive = value; }
    }

    public void OnMouseEnter()
    {
        if (isActive)
        {
            MouseEnter.Send(null);
        }
    }

    public void OnMouseExit()
    {
        if (isActive)
        {
            MouseExit.Send(null);
        }
    }

    /// <summary>
    /// Unity calls OnMouseUpAsButton only when the button is released over the same collider it was
    /// pressed on, so MouseClick means a full click.
    /// </summary>
    public void OnMouseUpAsButton()
    {
        if (isActive)
        {
            MouseClick.Send(null);
        }
    }

    public void SetActive(bool state)
    {
        isActive = state;
    }

    [SignalReceiver("Set Active")]
    public void SetActive()
    {
        SetActive(true);
    }

    [SignalReceiver("Set Inactive")]
    public void SetInactive()
    {
        SetActive(false);
    }

    [SignalReceiver("Toggle Activation")]
    public void ToggleActivation()
    {
        SetActive(!isActive);
    }
}
