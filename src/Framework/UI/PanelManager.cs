/*
 * Keeps one open panel per UIKeyManager value. OpenPanel reuses the live instance, or builds one
 * from the view prefab and the same-named BaseNormalUI subclass. It then passes the converted
 * arguments through Show and re-sorts UIRoot's children by Order and an increasing open serial,
 * with the single message box forced last. Entries leave the maps through ClosePanel, through
 * Forget from a panel's OnDestroy, or when GetUI finds a destroyed object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

// 面板管理：每个 UIKeyManager 值至多一个打开的面板。
// 视图约定：面板的视图在 Resources/UI/<UIKeyManager 值>（即 src/Resources/UI/<Key>.json），
// 面板类是名字与该值相同的 BaseNormalUI 子类。实例化在 UIRoot 下，按 UIOrder 排兄弟次序（大的在后即在上）。
public class PanelManager
{
    private const string ViewFolder = "UI/";

    private readonly Dictionary<UIKeyManager, BaseNormalUI> panels = new Dictionary<UIKeyManager, BaseNormalUI>();
    /// <summary>
    /// Stamp taken from serial at each OpenPanel, used to break ties between panels of equal Order.
    /// </summary>
    private readonly Dictionary<BaseNormalUI, int> openSerial = new Dictionary<BaseNormalUI, int>();
    /// <summary>
    /// Caches the reflection search by key name, storing misses as null, so a missing class is
    /// searched for only once.
    /// </summary>
    private readonly Dictionary<string, Type> panelTypes = new Dictionary<string, Type>();
    private int serial;
    private MsgBoxUI msgBox;
    private Transform uiRoot;

    // 面板的父节点：场景里名为 UIRoot 的对象，没有时建一个带 Canvas 的
    public Transform UIRoot
    {
        get
        {
            // Unity's null check also catches a destroyed root, so the lookup reruns once the old
            // UIRoot is gone; GameObject.Find only sees active objects.
            if (uiRoot == null)
            {
                GameObject go = GameObject.Find("UIRoot");
                if (go == null)
                {
                    go = new GameObject("UIRoot");
                    go.AddComponent<Canvas>();
                    // Only a root created here survives scene loads; a root found in the scene
                    // keeps the scene's lifetime.
                    UnityEngine.Object.DontDestroyOnLoad(go);
                }
                uiRoot = go.transform;
            }
            return uiRoot;
        }
    }

    // 打开面板并传参；已打开时只再传一次参数并放到同级最上
    public void OpenPanel(UIKeyManager key, params object[] uiParams)
    {
        object[] args = convertArgs(uiParams);
        BaseNormalUI panel = GetUI<BaseNormalUI>(key) ?? createPanel(key);
        if (panel == null)
        {
            return;
        }
        panel.gameObject.SetActive(true);
        // A fresh stamp puts a reopened panel above others of the same Order. Opening A, then B,
        // at Order 10 and reopening A gives serials 1, 2 and 3, so A ends above B; LoadingGameUI
        // at 25 stays above both.
        openSerial[panel] = ++serial;
        panel.Show(args);
        sortPanels();
    }

    // 实例化视图并挂上面板类；不在这个构建里或没有视图时记日志并返回 null
    private BaseNormalUI createPanel(UIKeyManager key)
    {
        Type type = findPanelType(key);
        if (type == null)
        {
            Debug.Log(string.Format("PanelManager: {0} is not in this build", key));
            return null;
        }
        GameObject view = SingInstance<ResourceManager>.Instance.LoadPrefab(ViewFolder + key);
        if (view == null)
        {
            Debug.LogError(string.Format("PanelManager: no view {0}{1}", ViewFolder, key));
            return null;
        }
        GameObject go = UnityEngine.Object.Instantiate(view, UIRoot, false);
        go.name = key.ToString();
        go.SetActive(true);
        // Reuses a panel component already on the prefab, otherwise adds one; because the object
        // is active, Awake and OnAwake run before OpenPanel calls Show.
        BaseNormalUI panel = (BaseNormalUI)(go.GetComponent(type) ?? go.AddComponent(type));
        panels[key] = panel;
        return panel;
    }

    public void ClosePanel(UIKeyManager key)
    {
        BaseNormalUI panel;
        if (!panels.TryGetValue(key, out panel))
        {
            return;
        }
        // Entries are removed before Destroy, so the Forget call from the panel's OnDestroy finds
        // nothing left to remove.
        panels.Remove(key);
        openSerial.Remove(panel);
        if (panel != null)
        {
            panel.Release();
            UnityEngine.Object.Destroy(panel.gameObject);
        }
    }

    // 关闭全部打开的面板
    public void CloseAll()
    {
        // Copies the keys because ClosePanel removes entries during the loop.
        foreach (UIKeyManager key in panels.Keys.ToList())
        {
            ClosePanel(key);
        }
    }

    // 预先加载视图（进缓存，不实例化）
    public void PreloadUI(params UIKeyManager[] keys)
    {
        if (keys == null)
        {
            return;
        }
        foreach (UIKeyManager key in keys)
        {
            if (findPanelType(key) != null)
            {
                SingInstance<ResourceManager>.Instance.LoadPrefab(ViewFolder + key);
            }
        }
    }

    // 打开着的面板组件；没打开或类型不符时为 null
    public T GetUI<T>(UIKeyManager key) where T : BaseNormalUI
    {
        BaseNormalUI panel;
        if (panels.TryGetValue(key, out panel))
        {
            if (panel != null)
            {
                return panel as T;
            }
            // A destroyed panel's entry is dropped here; a live panel of the wrong type returns
            // null but stays registered.
            panels.Remove(key);
        }
        return null;
    }

    public GameObject GetUIObject(UIKeyManager key)
    {
        BaseNormalUI panel = GetUI<BaseNormalUI>(key);
        return panel != null ? panel.gameObject : null;
    }

    public bool FindUIByUIType(UIKeyManager key)
    {
        return GetUI<BaseNormalUI>(key) != null;
    }

    // 消息框：content 文本，time 秒后自动关闭，按确定/取消调用对应回调并带上其参数
    public void OpenMsgBoxUI(string content, int time, EnumMsgBoxType type, Action<object> okAction = null,
        object okArgs = null, Action<object> cancelAction = null, object cancelArgs = null)
    {
        if (msgBox != null)
        {
            // Only one message box exists at a time: the previous one is destroyed before the new
            // view is loaded.
            msgBox.Close();
        }
        GameObject view = SingInstance<ResourceManager>.Instance.LoadPrefab(MsgBoxUI.ViewPath);
        if (view == null)
        {
            Debug.LogError("PanelManager: no view " + MsgBoxUI.ViewPath);
            return;
        }
        GameObject go = UnityEngine.Object.Instantiate(view, UIRoot, false);
        go.name = "MsgBoxUI";
        go.SetActive(true);
        msgBox = go.GetOrAddComponent<MsgBoxUI>();
        msgBox.Show(content, time, type, okAction, okArgs, cancelAction, cancelArgs);
        go.transform.SetAsLastSibling();
    }

    // 面板不经 ClosePanel 被销毁时
    internal void Forget(BaseNormalUI panel)
    {
        openSerial.Remove(panel);
        foreach (KeyValuePair<UIKeyManager, BaseNormalUI> pair in panels.ToList())
        {
            // Compared by reference so the match is this exact instance, whatever Unity's equality
            // does for an object being destroyed.
            if (ReferenceEquals(pair.Value, panel))
            {
                panels.Remove(pair.Key);
            }
        }
    }

    // 兄弟次序：UIOrder 小的在前，同级按打开先后
    private void sortPanels()
    {
        // Only registered panels are indexed from 0, so any other children of UIRoot end up after
        // them, and the message box is then moved to the very end.
        List<BaseNormalUI> open = panels.Values.Where(p => p != null)
            .OrderBy(p => p.Order).ThenBy(p => openSerial[p]).ToList();
        for (int i = 0; i < open.Count; i++)
        {
            open[i].transform.SetSiblingIndex(i);
        }
        if (msgBox != null)
        {
            msgBox.transform.SetAsLastSibling();
        }
    }

    private Type findPanelType(UIKeyManager key)
    {
        string name = key.ToString();
        Type type;
        if (!panelTypes.TryGetValue(name, out type))
        {
            type = LoadedTypes.All()
                .FirstOrDefault(t => t.Name == name && typeof(BaseNormalUI).IsAssignableFrom(t) && !t.IsAbstract);
            panelTypes[name] = type;
        }
        return type;
    }

    // 匿名对象参数（new { Price, Name, ... }）转成 Dictionary<string, object>，面板按字典取值
    private static object[] convertArgs(object[] args)
    {
        if (args == null)
        {
            // Only an explicit null array reaches here, since OpenPanel(key) with no arguments
            // yields an empty array; panels then receive one null element.
            return new object[] { null };
        }
        object[] result = new object[args.Length];
        for (int i = 0; i < args.Length; i++)
        {
            object arg = args[i];
            Type type = arg == null ? null : arg.GetType();
            // For example, new { Price = 5, Name = "gun" } becomes a dictionary with keys Price
            // and Name; other arguments pass through unchanged.
            if (type != null && type.Name.Contains("AnonymousType"))
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                foreach (PropertyInfo prop in type.GetProperties())
                {
                    dict[prop.Name] = prop.GetValue(arg);
                }
                arg = dict;
            }
            result[i] = arg;
        }
        return result;
    }
}
