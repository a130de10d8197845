// Stand-in for TMPro.TextMeshProUGUI of the engine's text package: keeps what it would draw.
using UnityEngine;

namespace TMPro;

public class TextMeshProUGUI : Behaviour
{
    public string text;
}
