// Stand-in for the engine's UnityEngine.Canvas: drawn only while enabled.
namespace UnityEngine;

public class Canvas : Behaviour
{
}
