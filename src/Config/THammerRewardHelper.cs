/*
 * Loads the THammerReward table once, keyed by each row's Id, which the table treats as a hammer
 * multiple.
 */
using System.Collections.Generic;

/// <summary>
/// 锤子投资奖励 (Id 为锤子倍数)
/// </summary>
public class TRewardNormalConfig
{
    public int Id;
}

public static class THammerRewardHelper
{
    private static Dictionary<int, TRewardNormalConfig> dataMap;

    public static Dictionary<int, TRewardNormalConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TRewardNormalConfig>("THammerReward", r => r.Id); }
    }
}
