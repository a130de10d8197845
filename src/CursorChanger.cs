/*
 * Base for components that swap the mouse cursor through CursorManager. Entering uses the
 * subclass's GetCursor, and exiting restores GetDefaultCursor, which is null unless overridden.
 * Both are skipped when CanExecute is false.
 */
using UnityEngine;

public abstract class CursorChanger : BaseComponent
{
    protected abstract Texture2D GetCursor();

    public void MouseOver()
    {
        MouseEnter();
    }

    public virtual void MouseEnter()
    {
        if (CanExecute)
        {
            SetCursor(GetCursor());
        }
    }

    public virtual void MouseExit()
    {
        if (CanExecute)
        {
            SetCursor(GetDefaultCursor());
        }
    }

    public virtual void SetCursor(Texture2D texture, Vector2 hotspot = default(Vector2), CursorMode mode = CursorMode.Auto)
    {
        CursorManager.SetCursor(texture, hotspot, mode);
    }

    public virtual Texture2D GetDefaultCursor()
    {
        return null;
    }
}
