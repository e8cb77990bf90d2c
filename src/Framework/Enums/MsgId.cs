/// <summary>
/// EventCmd 的别名
/// </summary>
public class MsgId : EventCmd
{
}
