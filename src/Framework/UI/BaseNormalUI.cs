/*
 * Base class for panels. PanelManager drives opening, argument passing and closing through the
 * internal Show and Release methods. Unity's Awake, Start, Update and OnDestroy forward to the
 * protected virtual hooks that subclasses override. A panel's key and sort order come from
 * GetUIType and UIOrder. Closing from inside a panel goes back through PanelManager, so its maps
 * stay consistent.
 */
using System;
using UnityEngine;

// 面板基类。PanelManager 打开面板时：实例化视图、挂上面板类（Awake -> OnAwake）、SetUI(参数)；
// 下一帧 Start -> OnStart，之后每帧 OnUpdate；关闭时 OnRelease 后销毁。
// 视图里名为 BtnBack 的子对象点击时调用 OnBtnRelease，默认关闭面板。
public class BaseNormalUI : MonoBehaviour
{
    private const string BackButtonName = "BtnBack";

    private bool released;

    // 面板对应的 UIKeyManager 值，默认取与类名相同的值
    public virtual UIKeyManager GetUIType()
    {
        UIKeyManager key;
        // Parses the runtime class name, so a subclass named LoadingGameUI maps to
        // UIKeyManager.LoadingGameUI; a class with no matching value gets default(UIKeyManager),
        // the value 0.
        return Enum.TryParse(GetType().Name, out key) ? key : default(UIKeyManager);
    }

    // 层级：大的在上面（同级时后打开的在上面）
    protected virtual int UIOrder
    {
        get { return 10; }
    }

    /// <summary>
    /// Exposes the protected UIOrder to PanelManager, which sorts sibling order by it.
    /// </summary>
    internal int Order
    {
        get { return UIOrder; }
    }

    protected virtual EnumAnimationType AnimType
    {
        get { return EnumAnimationType.None; }
    }

    // 按返回键时是否关闭
    public virtual bool EscapeClose
    {
        get { return true; }
    }

    protected virtual void OnAwake()
    {
    }

    protected virtual void OnStart()
    {
    }

    protected virtual void OnUpdate(float deltaTime)
    {
    }

    protected virtual void OnRelease()
    {
    }

    protected virtual void SetUI(params object[] uiParams)
    {
    }

    // 返回按钮（BtnBack）的点击
    protected virtual void OnBtnRelease(GameObject gameObject, object eventData, object[] args)
    {
        ClosePanel();
    }

    public void ClosePanel()
    {
        SingInstance<PanelManager>.Instance.ClosePanel(GetUIType());
    }

    // 按名字（或路径）在面板的子孙里找
    public Transform Find(string name)
    {
        return GameObjTool.FindTheChild(gameObject, name);
    }

    // PanelManager 打开（或再次打开）时传参（PanelManager 给的参数不为 null）
    internal void Show(object[] uiParams)
    {
        SetUI(uiParams);
    }

    // PanelManager 关闭时调用一次
    internal void Release()
    {
        // ClosePanel calls Release and then destroys the object, whose OnDestroy calls Release
        // again; the flag keeps OnRelease to a single run.
        if (!released)
        {
            released = true;
            OnRelease();
        }
    }

    private void Awake()
    {
        OnAwake();
    }

    private void Start()
    {
        Transform back = Find(BackButtonName);
        if (back != null)
        {
            // Registered before OnStart, so a subclass that calls SetEventHandle for BtnBack in
            // OnStart replaces this handler.
            EventListener.Get(back.gameObject).SetEventHandle(TouchTypeController.OnClick, OnBtnRelease);
        }
        OnStart();
    }

    private void Update()
    {
        // Passes the scaled Time.deltaTime, so OnUpdate slows or stops with Time.timeScale.
        OnUpdate(Time.deltaTime);
    }

    // 不经 PanelManager 被销毁时（如换场景）也释放，并让 PanelManager 忘掉它
    private void OnDestroy()
    {
        Release();
        SingInstance<PanelManager>.Instance.Forget(this);
    }
}
