using System.Collections.Generic;

/// <summary>
/// 每日礼包 (第 n 行为 shopId n)
/// </summary>
public class TDailyConfig
{
    public int RMB;  // 价格 (分)
}

public static class TRecConfigHelper
{
    private static Dictionary<int, TDailyConfig> dataMap;

    public static Dictionary<int, TDailyConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TDailyConfig>("TRecConfig"); }
    }
}
