/// <summary>
/// 商城花费类型 (TSViewConfig.CostType)
/// </summary>
public enum EnumCostType
{
    RMB = 0,
    Diamond = 1,
    Gold = 2,
    Score = 3,  // 积分
    Ticket = 4  // 奖券
}
