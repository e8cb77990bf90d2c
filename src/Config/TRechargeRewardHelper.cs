/*
 * Newcomer investment tiers from the TRechargeReward table, keyed by Id, with prices in cents. The
 * table is read once on first access.
 */
using System.Collections.Generic;

/// <summary>
/// 新手投资档位
/// </summary>
public class TRechargeRewardConfig
{
    public int Id;
    public int RMB;  // 价格 (分)
}

public static class TRechargeRewardHelper
{
    private static Dictionary<int, TRechargeRewardConfig> dataMap;

    public static Dictionary<int, TRechargeRewardConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TRechargeRewardConfig>("TRechargeReward", r => r.Id); }
    }
}
