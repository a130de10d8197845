/// <summary>
/// Voice a character talks with; its number selects the talk sound.
/// </summary>
public enum Voice
{
    Low, Medium, High
}
