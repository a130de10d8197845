// Stand-in for the engine's UnityEngine.Texture2D: an image with no pixels here.
namespace UnityEngine;

public class Texture2D : Object
{
}
