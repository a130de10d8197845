/// <summary>
/// Scrolling of the camera, which AllowScrolling turns off.
/// </summary>
public class CameraScroll : ComponentSingleton<CameraScroll>
{
    public bool AllowScrolling = true;
}
