/// <summary>
/// Panel of the time of day.
/// </summary>
public class TimeHud : HudPanel
{
}
