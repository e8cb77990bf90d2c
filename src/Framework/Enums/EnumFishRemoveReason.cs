/// <summary>
/// 功能地鼠移除关联地鼠的原因 (FunctionalFish.Reason, 用作 switch 的 case)
/// </summary>
public static class EnumFishRemoveReason
{
    public const int Bomb = 1;
    public const int Lightning = 2;
    public const int BlackHole = 3;
    public const int FishKingRemove = 4;
}
