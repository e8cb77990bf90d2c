/// <summary>
/// EventListener 的事件类型
/// </summary>
public enum TouchTypeController
{
    OnClick,
    OnExit
}
