// Stand-in for the engine's UnityEngine.HideInInspector.
using System;

namespace UnityEngine;

[AttributeUsage(AttributeTargets.Field)]
public class HideInInspector : Attribute
{
}
