// Stand-in for the engine's UnityEngine.FontStyle.
namespace UnityEngine;

public enum FontStyle
{
    Normal, Bold, Italic, BoldAndItalic
}
