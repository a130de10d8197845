/// <summary>
/// Panel of the level's timer.
/// </summary>
public class TimerHud : HudPanel
{
}
