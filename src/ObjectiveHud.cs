/// <summary>
/// Panel of the level's objectives.
/// </summary>
public class ObjectiveHud : HudPanel
{
}
