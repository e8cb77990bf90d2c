/*
 * Text entries from the TLagConfig table, keyed by 1-based row number rather than by their key
 * field.
 */
using System.Collections.Generic;

/// <summary>
/// 文本
/// </summary>
public class TLagConfig
{
    public string key;
    public string CN;  // 中文
}

public static class TLagConfigHelper
{
    private static Dictionary<int, TLagConfig> dataMap;

    public static Dictionary<int, TLagConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TLagConfig>("TLagConfig"); }
    }
}
