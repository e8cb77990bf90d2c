/// <summary>
/// 钻石/金币变化的原因
/// </summary>
public enum EnumPlayerDiamondChanged
{
    // 交易和花费(商城、锤击的下注)：房间里自己的座位跟着变
    Deal = 0,
    // 奖励(打中地鼠等)：由金币特效加到座位上
    Reward = 1
}
