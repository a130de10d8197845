/// <summary>
/// A component that the level editor tells when it opens, updates and closes.
/// </summary>
public interface IEditorUpdate
{
    void OnEditorOpen();

    void OnEditorUpdate();

    void OnEditorClose();
}
