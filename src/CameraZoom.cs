/// <summary>
/// Zooming of the camera, which AllowZooming turns off.
/// </summary>
public class CameraZoom : ComponentSingleton<CameraZoom>
{
    public bool AllowZooming = true;
}
