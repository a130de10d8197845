// Stand-in for the engine's UnityEngine.UI.Text: keeps what it would draw.
namespace UnityEngine.UI;

public class Text : Behaviour
{
    public string text;

    public Color color = Color.white;

    public int fontSize = 14;

    public FontStyle fontStyle;
}
