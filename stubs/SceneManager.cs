// Stand-in for the engine's UnityEngine.SceneManagement.SceneManager: there are no level files.
using System.Linq;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static void LoadScene(string sceneName)
    {
        foreach (GameObject root in Engine.Objects.Where(o => o.transform.parent == null).ToList())
        {
            Object.Destroy(root);
        }
    }
}
