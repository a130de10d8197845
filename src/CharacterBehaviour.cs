/// <summary>
/// The behaviours of a character.
/// </summary>
public class CharacterBehaviour : BaseComponent
{
    public MutationBehaviour Mutation;
}
