// Stand-in for the engine's UnityEngine.SpriteRenderer: keeps the colour a sprite is drawn with.
namespace UnityEngine;

public class SpriteRenderer : Component
{
    public Color color = Color.white;
}
