// Stand-in for the engine's UnityEngine.Vector2.
namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static implicit operator Vector3(Vector2 v)
    {
        return new Vector3(v.x, v.y);
    }
}
