using System;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads levels, telling OnLoadScene first.
/// </summary>
public static class SceneLoader
{
    public static event Action OnLoadScene;

    public static void LoadScene(string name)
    {
        if (OnLoadScene != null)
        {
            OnLoadScene();
        }
        SceneManager.LoadScene(name);
    }
}
