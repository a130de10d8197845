// Stand-in for the engine's UnityEngine.SerializeField.
using System;

namespace UnityEngine;

[AttributeUsage(AttributeTargets.Field)]
public class SerializeField : Attribute
{
}
