using UnityEngine;

/// <summary>
/// The game's way to the system cursor: its texture and whether it shows.
/// </summary>
public static class CursorManager
{
    public static void SetCursor(Texture2D texture, Vector2 hotspot = default(Vector2), CursorMode mode = CursorMode.Auto)
    {
        Cursor.SetCursor(texture, hotspot, mode);
    }

    public static void ShowCursor(bool show)
    {
        Cursor.visible = show;
    }
}
