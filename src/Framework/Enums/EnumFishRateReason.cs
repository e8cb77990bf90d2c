/// <summary>
/// 地鼠时间速率变化的原因
/// </summary>
public enum EnumFishRateReason
{
    Ice = 1  // 冰冻
}
