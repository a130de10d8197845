// Stand-in for the engine's UnityEngine.WaitForEndOfFrame.
namespace UnityEngine;

public class WaitForEndOfFrame
{
}
