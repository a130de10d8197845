using UnityEngine;

/// <summary>
/// Keeps its object on Target, at Offset from it.
/// </summary>
public class TargetOverlay : BaseComponent
{
    public Transform Target;

    public Vector3 Offset;

    private void LateUpdate()
    {
        if (Target != null)
        {
            transform.position = Target.position + Offset;
        }
    }
}
