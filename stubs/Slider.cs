// Stand-in for the engine's UnityEngine.UI.Slider: keeps its value.
namespace UnityEngine.UI;

public class Slider : Behaviour
{
    public float value;

    public float maxValue = 1f;
}
