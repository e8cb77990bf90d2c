/*
 * Named path point lists from the TWay table, keyed by 1-based row number, so finding a path by
 * its key field needs a scan.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

/// <summary>
/// 路径点
/// </summary>
public class TWayConfig
{
    public string key;  // 路径名
    public JArray points;  // [[x, y, z], ...]
}

public static class TWayHelper
{
    private static Dictionary<int, TWayConfig> dataMap;

    public static Dictionary<int, TWayConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TWayConfig>("TWay"); }
    }
}
