/// <summary>
/// Component with one shared Instance: the first awoken while there is none.
/// </summary>
public abstract class ComponentSingleton<T> : BaseComponent where T : ComponentSingleton<T>
{
    public static T Instance
    {
        get;
        private set;
    }

    /// <summary>
    /// OnAwake runs on every Awake, OnCreate only when this one becomes Instance.
    /// </summary>
    protected void Awake()
    {
        OnAwake();
        if (Instance == null)
        {
            Instance = (T)this;
            OnCreate();
        }
    }

    protected virtual void OnAwake()
    {
    }

    protected virtual void OnCreate()
    {
    }
}
