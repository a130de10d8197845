/// <summary>
/// State of a component saved when its pooled instance is made, and put back on despawn.
/// </summary>
public interface IResetComponent<T>
{
    void Save(T component);

    void Reset(T component);
}
