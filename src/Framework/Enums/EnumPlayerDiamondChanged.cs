/// <summary>
/// 钻石/金币变化的原因
/// </summary>
public enum EnumPlayerDiamondChanged
{
    Deal = 1
}
