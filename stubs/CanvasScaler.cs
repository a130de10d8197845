// Stand-in for the engine's UnityEngine.UI.CanvasScaler: there is no screen to scale to.
namespace UnityEngine.UI;

public class CanvasScaler : Behaviour
{
}
