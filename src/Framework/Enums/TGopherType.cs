/// <summary>
/// 功能移除的表现, 与 EnumFishRemoveReason 一致
/// </summary>
public enum TGopherType
{
    Eletric = 1,  // 火焰
    Bolt = 2  // 闪电
}
