/// <summary>
/// 道具效果 (TItemConfig.Effect)
/// </summary>
public enum EnumItemEffectType
{
    Frozen = 1,
    Lock = 2,
    Summon = 3,
    Rage = 4,
    Cloned = 5,
    Bomb = 6,  // 弹头
    Muiltiple = 7  // 倍击
}
