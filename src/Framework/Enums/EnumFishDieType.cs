/// <summary>
/// 地鼠死亡原因, 与 EnumFishRemoveReason 一致
/// </summary>
public enum EnumFishDieType
{
    Bomb = 1,
    ChainReaction = 2  // 闪电
}
