// Stand-in for the engine's UnityEngine.GameObject: a named holder of components in the level.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
    internal readonly List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.Objects.Add(this);
    }

    public Transform transform { get; }

    public bool activeSelf { get; private set; } = true;

    public bool activeInHierarchy
    {
        get
        {
            return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        }
    }

    /// <summary>
    /// The component awakes in the next frame, once its fields are set, as a loaded level's do.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }

    public T[] GetComponentsInChildren<T>(bool includeInactive = false)
    {
        if (!includeInactive && !activeInHierarchy)
        {
            return new T[0];
        }
        return components.OfType<T>()
            .Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>(includeInactive)))
            .ToArray();
    }

    public void SetActive(bool value)
    {
        activeSelf = value;
    }

    /// <summary>
    /// Calls the method of that name, at any access level, on each component that has one.
    /// </summary>
    public void SendMessage(string methodName)
    {
        foreach (Component component in components.ToList())
        {
            Engine.Call(component, methodName);
        }
    }
}
