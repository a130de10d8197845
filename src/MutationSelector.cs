/// <summary>
/// The mutation the player has selected; null when none is.
/// </summary>
public class MutationSelector : ComponentSingleton<MutationSelector>
{
    public Mutation SelectedMutation;
}
