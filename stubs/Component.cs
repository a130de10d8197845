// Stand-in for the engine's UnityEngine.Component: a part of a game object.
namespace UnityEngine;

public class Component : Object
{
    internal bool awoken;

    internal bool started;

    public GameObject gameObject { get; internal set; }

    public Transform transform
    {
        get
        {
            return gameObject.transform;
        }
    }

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }
}
