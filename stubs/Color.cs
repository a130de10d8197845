// Stand-in for the engine's UnityEngine.Color: red, green, blue and alpha, each from 0 to 1.
namespace UnityEngine;

public record struct Color(float r, float g, float b, float a = 1)
{
    public static readonly Color clear = new Color(0, 0, 0, 0);

    public static readonly Color gray = new Color(0.5f, 0.5f, 0.5f);

    public static readonly Color green = new Color(0, 1, 0);

    public static readonly Color red = new Color(1, 0, 0);

    public static readonly Color white = new Color(1, 1, 1);
}
