// Stand-in for the engine's UnityEngine.Transform: position, scale and parent, with no rotation.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component
{
    internal readonly List<Transform> children = new List<Transform>();

    private Vector3 localPosition;

    public Vector3 localScale = Vector3.one;

    public Transform parent { get; private set; }

    public Vector3 position
    {
        get
        {
            return parent == null ? localPosition : parent.position + localPosition;
        }

        set
        {
            localPosition = parent == null ? value : value - parent.position;
        }
    }

    /// <summary>
    /// Keeps the world position.
    /// </summary>
    public void SetParent(Transform newParent)
    {
        Vector3 world = position;
        parent?.children.Remove(this);
        parent = newParent;
        newParent?.children.Add(this);
        position = world;
    }
}
