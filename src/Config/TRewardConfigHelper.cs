/*
 * Voyage insurance rewards keyed by Id, each with the cumulative coin spend it needs, loaded
 * lazily from the TRewardConfig table.
 */
using System.Collections.Generic;

/// <summary>
/// 出海保险奖励
/// </summary>
public class TRewardConfig
{
    public int Id;
    public long NeedCurrencyCost;  // 需要累计消耗的金币
}

public static class TRewardConfigHelper
{
    private static Dictionary<int, TRewardConfig> dataMap;

    public static Dictionary<int, TRewardConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TRewardConfig>("TRewardConfig", r => r.Id); }
    }
}
