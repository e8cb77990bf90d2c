/*
 * Shop item contents keyed by Id, which matches TSViewConfig.ShopId. Each row names an item Id,
 * SubId and count, read once from TShConfig.
 */
using System.Collections.Generic;

/// <summary>
/// 商品内容 (Id 为 TSViewConfig.ShopId)
/// </summary>
public class TShConfig
{
    public int Id;
    public int ItemId;
    public int ItemSubId;
    public long Counts;  // 数量
}

public static class TShConfigHelper
{
    private static Dictionary<int, TShConfig> dataMap;

    public static Dictionary<int, TShConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TShConfig>("TShConfig", r => r.Id); }
    }
}
