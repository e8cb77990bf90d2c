/*
 * Loads prefabs from Resources by path and caches each one it finds, so later requests skip
 * Resources.Load. LoadInstanceCoroutine runs on the CoroutineRunner singleton, waits one frame,
 * instantiates the prefab and passes the copy to the callback. A missing resource ends the
 * coroutine without calling the callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 资源加载：路径相对 Resources（src/Resources/<path>.json 为视图），加载过的预制体缓存起来
public class ResourceManager
{
    public static ResourceManager Instance
    {
        get { return SingInstance<ResourceManager>.Instance; }
    }

    private readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

    // 取预制体（不实例化）；没有这个资源时记日志并返回 null
    public GameObject LoadPrefab(string path)
    {
        // An empty or null path returns null without logging a warning.
        if (string.IsNullOrEmpty(path))
        {
            return null;
        }
        GameObject prefab;
        // A cached prefab that Unity has destroyed compares equal to null, so it is loaded again.
        if (prefabs.TryGetValue(path, out prefab) && prefab != null)
        {
            return prefab;
        }
        prefab = Resources.Load<GameObject>(path);
        if (prefab == null)
        {
            Debug.LogWarning("ResourceManager: no resource " + path);
            return null;
        }
        prefabs[path] = prefab;
        return prefab;
    }

    // 下一帧实例化并交给回调
    public void LoadInstanceCoroutine(string path, Action<GameObject> callback)
    {
        CoroutineRunner.Instance.StartCoroutine(loadInstance(path, callback));
    }

    private IEnumerator loadInstance(string path, Action<GameObject> callback)
    {
        yield return null;
        GameObject prefab = LoadPrefab(path);
        if (prefab == null)
        {
            yield break;
        }
        GameObject go = UnityEngine.Object.Instantiate(prefab);
        // Removes the "(Clone)" suffix that Instantiate adds, so the copy keeps the prefab's name.
        go.name = prefab.name;
        if (callback != null)
        {
            callback(go);
        }
    }
}

// 给不是 MonoBehaviour 的管理器跑协程
public class CoroutineRunner : SingleLeon<CoroutineRunner>
{
}
