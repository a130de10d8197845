using UnityEngine;

namespace Framework.Levels;

/// <summary>
/// Loads the level's tutorial; IsActive tells whether it does.
/// </summary>
public class TutorialLoader : BaseComponent
{
    [SerializeField]
    private bool isActive;

    public bool IsActive
    {
        get
        {
            return isActive;
        }

        set
        {
            isActive = value;
        }
    }
}
