// Replacement for the object pool extensions, written from their callers in src/: Spawn reuses an
// inactive instance of a prefab or makes one; Recycle puts an instance back.
using System.Collections.Generic;
using UnityEngine;

public static class ObjectPoolExtensions
{
    static readonly Dictionary<GameObject, List<GameObject>> pooled = new Dictionary<GameObject, List<GameObject>>();
    static readonly Dictionary<GameObject, GameObject> prefabOf = new Dictionary<GameObject, GameObject>();

    public static GameObject Spawn(this GameObject prefab)
    {
        return Spawn(prefab, prefab.transform.position, prefab.transform.rotation);
    }

    public static GameObject Spawn(this GameObject prefab, Vector3 position, Quaternion rotation)
    {
        if (pooled.TryGetValue(prefab, out List<GameObject> free))
        {
            // Instances destroyed by a scene load are never reused.
            free.RemoveAll(o => o == null);
            if (free.Count > 0)
            {
                GameObject obj = free[free.Count - 1];
                free.RemoveAt(free.Count - 1);
                obj.transform.position = position;
                obj.transform.rotation = rotation;
                obj.SetActive(true);
                return obj;
            }
        }
        else pooled[prefab] = new List<GameObject>();
        GameObject made = Object.Instantiate(prefab, position, rotation);
        prefabOf[made] = prefab;
        return made;
    }

    /// <summary>Deactivates a pooled instance for reuse; destroys an object no pool made; ignores one already recycled.</summary>
    public static void Recycle(this GameObject obj)
    {
        if (obj == null) return;
        if (!prefabOf.TryGetValue(obj, out GameObject prefab))
        {
            Object.Destroy(obj);
            return;
        }
        if (pooled[prefab].Contains(obj)) return;
        obj.SetActive(false);
        pooled[prefab].Add(obj);
    }

    public static void Recycle<T>(this T component) where T : Component
    {
        component.gameObject.Recycle();
    }
}
