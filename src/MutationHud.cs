/// <summary>
/// Panel of the mutations; the cursor shows the selected one's.
/// </summary>
public class MutationHud : HudPanel
{
    public void UpdateCursor()
    {
        Mutation selected = ComponentSingleton<MutationSelector>.Instance.SelectedMutation;
        CursorManager.SetCursor(selected == null ? null : selected.DefaultCursor);
    }
}
