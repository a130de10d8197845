// Stand-in for the engine's player loop and level loading: runs frames and sets serialized fields.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    internal const float Epsilon = 1e-4f;

    internal static readonly List<GameObject> Objects = new List<GameObject>();

    internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();

    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

    /// <summary>
    /// Sets a field by its name, private ones included, as a level file does.
    /// </summary>
    public static void SetField(object target, string field, object value)
    {
        Fields(target.GetType()).First(f => f.Name == field).SetValue(target, value);
    }

    /// <summary>
    /// One frame: Awake for what became active, Start, Update, coroutines, tweens, LateUpdate,
    /// then the coroutines waiting for the end of the frame.
    /// </summary>
    public static void RunFrame(float seconds)
    {
        Time.unscaledDeltaTime = seconds;
        Time.deltaTime = seconds * Time.timeScale;
        Time.time += Time.deltaTime;
        foreach (MonoBehaviour script in Scripts().Where(s => !s.awoken))
        {
            script.awoken = true;
            Call(script, "Awake");
        }
        foreach (MonoBehaviour script in Scripts().Where(s => s.enabled && !s.started))
        {
            script.started = true;
            Call(script, "Start");
        }
        Send("Update");
        Resume(false);
        DG.Tweening.DOTween.Update();
        Send("LateUpdate");
        Resume(true);
    }

    internal static IEnumerable<FieldInfo> Fields(Type type)
    {
        for (; type != null; type = type.BaseType)
        {
            foreach (FieldInfo field in type.GetFields(Members))
            {
                yield return field;
            }
        }
    }

    /// <summary>
    /// Calls the most derived parameterless method of that name, if the target has one.
    /// </summary>
    internal static void Call(object target, string name)
    {
        for (Type type = target.GetType(); type != null; type = type.BaseType)
        {
            MethodInfo method = type.GetMethod(name, Members, null, Type.EmptyTypes, null);
            if (method != null)
            {
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
                return;
            }
        }
    }

    /// <summary>
    /// The scripts of active objects, each checked again when it is reached.
    /// </summary>
    private static IEnumerable<MonoBehaviour> Scripts()
    {
        return Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList()
            .Where(s => s.gameObject.activeInHierarchy);
    }

    private static void Send(string message)
    {
        foreach (MonoBehaviour script in Scripts().Where(s => s.enabled && s.awoken))
        {
            Call(script, message);
        }
    }

    /// <summary>
    /// Resumes the coroutines whose wait is over; those of inactive objects stop.
    /// </summary>
    private static void Resume(bool endOfFrame)
    {
        foreach (Coroutine coroutine in Coroutines.ToList())
        {
            if (!coroutine.owner.gameObject.activeInHierarchy)
            {
                Coroutines.Remove(coroutine);
            }
            else if (coroutine.atEndOfFrame == endOfFrame && Time.time >= coroutine.resumeAt - Epsilon)
            {
                coroutine.Step();
            }
        }
    }
}
