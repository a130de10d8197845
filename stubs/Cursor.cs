// Stand-in for the engine's UnityEngine.Cursor: keeps the last texture set and the visibility.
namespace UnityEngine;

public static class Cursor
{
    public static Texture2D texture { get; private set; }

    public static bool visible { get; set; } = true;

    public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
    {
        Cursor.texture = texture;
    }
}
