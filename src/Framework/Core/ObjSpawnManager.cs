/*
 * Pools instances per prefab. Spawn pops a pooled instance, or instantiates one and records its
 * prefab, then reparents, places, rescales and activates it. Unspawn deactivates a recorded
 * instance, parks it under this manager's transform and pushes it back on its prefab's stack.
 * Anything not created here is destroyed instead.
 */
using System.Collections.Generic;
using UnityEngine;

// 对象池：每个预制体一个池，Spawn 先取池里的，Unspawn 收回并隐藏
public class ObjSpawnManager : SingleLeon<ObjSpawnManager>
{
    private readonly Dictionary<GameObject, Stack<GameObject>> pools = new Dictionary<GameObject, Stack<GameObject>>();
    // 实例 -> 它的预制体
    private readonly Dictionary<GameObject, GameObject> owners = new Dictionary<GameObject, GameObject>();

    // 位置、朝向取预制体自身的（同 Instantiate(prefab, parent)）
    public GameObject Spawn(GameObject prefab, Transform parent)
    {
        if (prefab == null)
        {
            // This delegates so the null-prefab warning is logged in one place.
            return Spawn(null, Vector3.zero, Quaternion.identity, parent);
        }
        return Spawn(prefab, prefab.transform.localPosition, prefab.transform.localRotation, parent);
    }

    // localPosition / localRotation 相对 parent
    public GameObject Spawn(GameObject prefab, Vector3 localPosition, Quaternion localRotation, Transform parent)
    {
        if (prefab == null)
        {
            Debug.LogWarning("ObjSpawnManager: spawn of a null prefab");
            return null;
        }
        GameObject go = null;
        Stack<GameObject> pool;
        if (pools.TryGetValue(prefab, out pool))
        {
            // Pooled entries destroyed elsewhere compare equal to null under Unity's == overload,
            // so they are discarded until a live one turns up.
            while (pool.Count > 0 && go == null)
            {
                go = pool.Pop();
            }
        }
        if (go == null)
        {
            go = Object.Instantiate(prefab);
            go.name = prefab.name;
            // Recording the prefab is what lets Unspawn pool this instance instead of destroying
            // it.
            owners[go] = prefab;
        }
        // worldPositionStays is false, so the local values set next are relative to parent. Scale
        // is reset to the prefab's so a reused instance does not keep an earlier scale.
        go.transform.SetParent(parent, false);
        go.transform.localPosition = localPosition;
        go.transform.localRotation = localRotation;
        go.transform.localScale = prefab.transform.localScale;
        go.SetActive(true);
        return go;
    }

    public void Unspawn(Transform target)
    {
        if (target != null)
        {
            Unspawn(target.gameObject);
        }
    }

    public void Unspawn(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        GameObject prefab;
        if (!owners.TryGetValue(go, out prefab))
        {
            // 不是池里出来的，直接销毁
            Object.Destroy(go);
            return;
        }
        go.SetActive(false);
        // The instance is parked under the manager so it is not destroyed along with whatever
        // parent it had.
        go.transform.SetParent(transform, false);
        Stack<GameObject> pool;
        if (!pools.TryGetValue(prefab, out pool))
        {
            pool = new Stack<GameObject>();
            pools[prefab] = pool;
        }
        // This guards against a double Unspawn, which would otherwise let two Spawn calls receive
        // the same object.
        if (!pool.Contains(go))
        {
            pool.Push(go);
        }
    }
}
