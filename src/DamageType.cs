/// <summary>
/// What dealt a damage.
/// </summary>
public enum DamageType
{
    Normal
}
