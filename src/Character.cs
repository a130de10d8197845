/// <summary>
/// A character of the level, reached through its behaviours and its components.
/// </summary>
public class Character : BaseComponent
{
    public CharacterBehaviour Behaviour;

    public CharacterComponents Components;
}
