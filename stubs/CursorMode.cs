// Stand-in for the engine's UnityEngine.CursorMode.
namespace UnityEngine;

public enum CursorMode
{
    Auto
}
