// Stand-in for the engine's UnityEngine.Vector3.
namespace UnityEngine;

/// <summary>
/// Its == is exact here; Unity's allows a tiny difference.
/// </summary>
public record struct Vector3(float x, float y, float z = 0)
{
    public static readonly Vector3 one = new Vector3(1, 1, 1);

    public static Vector3 operator +(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static Vector3 operator -(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }
}
