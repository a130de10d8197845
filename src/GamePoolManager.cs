using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Pool of the level's prefabs: a despawned instance is spawned again before a new one is made,
/// and each is put back to the state saved when it was made.
/// </summary>
public class GamePoolManager : ComponentSingleton<GamePoolManager>
{
    [SerializeField]
    private List<GameObject> prefabs = new List<GameObject>();

    private readonly Dictionary<GameObject, string> instances = new Dictionary<GameObject, string>();

    private readonly List<GameObject> despawned = new List<GameObject>();

    private readonly Dictionary<BaseComponent, IResetComponent<BaseComponent>> states = new Dictionary<BaseComponent, IResetComponent<BaseComponent>>();

    public Transform Spawn(string name, Transform parent)
    {
        GameObject instance = despawned.FirstOrDefault(o => instances[o] == name);
        despawned.Remove(instance);
        if (instance == null)
        {
            instance = Instantiate(prefabs.First(p => p.name == name), parent);
            instances[instance] = name;
            foreach (BaseComponent component in instance.GetComponentsInChildren<BaseComponent>(true))
            {
                states[component] = component.Save();
            }
        }
        instance.transform.SetParent(parent);
        instance.SetActive(true);
        return instance.transform;
    }

    /// <summary>
    /// Deactivates the instance and sends it OnDespawned, to put itself back.
    /// </summary>
    public void Despawn(Transform instance)
    {
        instance.gameObject.SetActive(false);
        instance.gameObject.SendMessage("OnDespawned");
        despawned.Add(instance.gameObject);
    }

    public IResetComponent<BaseComponent> GetSavedState(BaseComponent component)
    {
        return states[component];
    }
}
