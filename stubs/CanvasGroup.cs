// Stand-in for the engine's UnityEngine.CanvasGroup.
namespace UnityEngine;

public class CanvasGroup : Component
{
    public float alpha = 1f;
}
