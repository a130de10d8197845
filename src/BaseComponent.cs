using UnityEngine;

/// <summary>
/// Base of the game's components: whether one may act, whether the application is closing, and
/// the state a pooled instance is put back to.
/// </summary>
public class BaseComponent : MonoBehaviour
{
    public static bool ApplicationClosing
    {
        get;
        private set;
    }

    /// <summary>
    /// Enabled on an active object.
    /// </summary>
    public bool CanExecute
    {
        get
        {
            return enabled && gameObject.activeInHierarchy;
        }
    }

    public virtual IResetComponent<BaseComponent> Save()
    {
        var result = new ResetBaseComponent();
        result.Save(this);
        return result;
    }

    private void OnApplicationQuit()
    {
        ApplicationClosing = true;
    }
}
