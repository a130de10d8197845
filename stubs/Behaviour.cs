// Stand-in for the engine's UnityEngine.Behaviour: a component that can be turned off.
namespace UnityEngine;

public class Behaviour : Component
{
    public bool enabled { get; set; } = true;
}
