using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Named pools of reusable objects, kept inactive under the game manager so they outlive scene
/// changes. An object taken out stays under the game manager too.
/// </summary>
public class StarObjectPool : MonoBehaviour
{
    private Dictionary<string, List<Component>> m_Pools = new Dictionary<string, List<Component>>();

    /// <summary> Deactivates obj and keeps it in the named pool. </summary>
    public void FreeObjectFromObjectPool<T>(T obj, string poolName) where T : Component
    {
        List<Component> pool;
        if (!m_Pools.TryGetValue(poolName, out pool))
        {
            pool = new List<Component>();
            m_Pools.Add(poolName, pool);
        }

        obj.gameObject.SetActive(false);
        obj.transform.SetParent(transform, false);
        pool.Add(obj);
    }

    /// <summary> The last object freed into the named pool, taken out and active again; null when the pool is empty. </summary>
    public T GetObjectFromObjectPool<T>(string poolName) where T : Component
    {
        List<Component> pool;
        if (!m_Pools.TryGetValue(poolName, out pool) || pool.Count == 0)
            return null;

        T obj = pool[pool.Count - 1] as T;
        pool.RemoveAt(pool.Count - 1);
        obj.gameObject.SetActive(true);
        return obj;
    }
}
