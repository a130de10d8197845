/// <summary>
/// The components of a character that others use.
/// </summary>
public class CharacterComponents : BaseComponent
{
    public Health Health;
}
