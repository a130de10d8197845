using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Framework.Events;

/// <summary>
/// A signal of a component, connected in the level to receivers of other components.
/// </summary>
[Serializable]
public class SignalSender
{
    [SerializeField]
    private List<(Component Target, string Receiver)> connections = new List<(Component, string)>();

    /// <summary>
    /// Calls on each target the method with that [SignalReceiver] name, else the public method
    /// of that name, passing arg where it takes one.
    /// </summary>
    public void Send(object arg)
    {
        foreach (var connection in connections)
        {
            MethodInfo[] methods = connection.Target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            MethodInfo method = methods.FirstOrDefault(m => m.GetCustomAttribute<SignalReceiverAttribute>()?.Name == connection.Receiver)
                ?? methods.First(m => m.IsPublic && m.Name == connection.Receiver);
            method.Invoke(connection.Target, method.GetParameters().Length == 0 ? null : new[] { arg });
        }
    }
}
