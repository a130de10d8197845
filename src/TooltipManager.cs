using UnityEngine;

/// <summary>
/// Shows tooltips on its Canvas.
/// </summary>
public class TooltipManager : ComponentSingleton<TooltipManager>
{
    public Canvas Canvas;
}
