using System;

namespace Framework.Events;

/// <summary>
/// Gives a method the name that a level's signal connections call it by.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class SignalReceiverAttribute : Attribute
{
    public readonly string Name;

    public SignalReceiverAttribute(string name)
    {
        Name = name;
    }
}
