// 数据模块：OnLoad 里登记消息监听，OnRelease 里注销；由 MsgModlManager 创建、加载、释放
public class BaseMsgModule
{
    // 为 true 时管理器创建模块后立即加载（调用 OnLoad）；为 false 时只创建不加载
    public bool AutoRegister { get; set; }

    public bool IsLoaded { get; private set; }

    protected virtual void OnLoad()
    {
    }

    protected virtual void OnRelease()
    {
    }

    internal void Load()
    {
        if (!IsLoaded)
        {
            IsLoaded = true;
            OnLoad();
        }
    }

    internal void Release()
    {
        if (IsLoaded)
        {
            IsLoaded = false;
            OnRelease();
        }
    }
}
