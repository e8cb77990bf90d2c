/*
 * Gives each MonoBehaviour type T one shared component. When none exists yet or the old one was
 * destroyed, the first access searches every scene root, including inactive children. If nothing
 * is found, it creates a GameObject named after T and adds a new T to it. Either way, that object
 * is kept across scene loads.
 */
using UnityEngine;

// MonoBehaviour 单例：找到场景中已有的组件，没有就建一个挂上它的 GameObject，切场景不销毁
public class SingleLeon<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            // 被销毁的组件按 Unity 的约定等于 null，此时重新找或建
            if (instance == null)
            {
                instance = findInScene();
                if (instance == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    instance = go.AddComponent<T>();
                }
                // This is applied to a found component too, so its whole GameObject survives scene
                // changes.
                Object.DontDestroyOnLoad(instance.gameObject);
            }
            return instance;
        }
    }

    // 相当于 Object.FindObjectOfType<T>()（替身里没有）：在场景各根节点下找
    private static T findInScene()
    {
        foreach (GameObject root in EngineLoop.RootObjects)
        {
            T found = root.GetComponentInChildren<T>(true);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}

// 同一个单例的另一个名字：转发到 SingleLeon<T>
public static class SingleBratador<T> where T : MonoBehaviour
{
    public static T Instance
    {
        get { return SingleLeon<T>.Instance; }
    }
}
