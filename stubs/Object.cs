// Stand-in for the engine's UnityEngine.Object: destroys and copies; a destroyed one equals null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object
{
    public string name;

    internal bool destroyed;

    public static bool operator ==(Object a, Object b)
    {
        return ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
    }

    public static bool operator !=(Object a, Object b)
    {
        return !(a == b);
    }

    /// <summary>
    /// Destroys a game object with its children; OnDestroy runs on the components that awoke.
    /// </summary>
    public static void Destroy(Object obj)
    {
        var gameObject = (GameObject)obj;
        foreach (Transform child in gameObject.transform.children.ToList())
        {
            Destroy(child.gameObject);
        }
        foreach (Component component in gameObject.components)
        {
            component.destroyed = true;
            if (component.awoken)
            {
                Engine.Call(component, "OnDestroy");
            }
        }
        gameObject.destroyed = true;
        Engine.Objects.Remove(gameObject);
    }

    /// <summary>
    /// Copies a game object and its components under parent, as the engine does: the copy's
    /// serialized fields take the original's values, with their own copies of collections, and
    /// those that pointed at the original or its components point at the copy and its own.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Transform parent)
    {
        var copy = new GameObject(original.name);
        var copies = new Dictionary<object, object> { { original, copy }, { original.transform, copy.transform } };
        foreach (Component component in original.components.Where(c => !(c is Transform)))
        {
            var clone = (Component)Activator.CreateInstance(component.GetType());
            clone.gameObject = copy;
            if (clone is Behaviour behaviour)
            {
                behaviour.enabled = ((Behaviour)component).enabled;
            }
            copy.components.Add(clone);
            copies[component] = clone;
        }
        foreach (var pair in copies.Where(p => p.Key is Component && !(p.Key is Transform)))
        {
            foreach (var field in Engine.Fields(pair.Key.GetType()).Where(f => !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))))
            {
                object value = field.GetValue(pair.Key);
                if (value is IEnumerable && value.GetType().IsGenericType)
                {
                    value = Activator.CreateInstance(value.GetType(), value);
                }
                else if (value != null && copies.ContainsKey(value))
                {
                    value = copies[value];
                }
                field.SetValue(pair.Value, value);
            }
        }
        copy.transform.localScale = original.transform.localScale;
        copy.transform.SetParent(parent);
        copy.SetActive(original.activeSelf);
        return copy;
    }
}
