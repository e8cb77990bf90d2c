/// <summary>
/// 地鼠移除原因, 与 EnumFishRemoveReason 一致
/// </summary>
public enum EnumRemoveReason
{
    Death = 1,
    LowMatch = 2
}
