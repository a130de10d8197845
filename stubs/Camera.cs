// Stand-in for the engine's UnityEngine.Camera: no rendering; main is the first active camera.
using System.Linq;

namespace UnityEngine;

public class Camera : Behaviour
{
    public static Camera main
    {
        get
        {
            return Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
        }
    }
}
