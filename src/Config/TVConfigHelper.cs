/*
 * VIP levels from the TVConfig table, keyed by Level rather than an Id, so a repeated level makes
 * the load throw.
 */
using System.Collections.Generic;

/// <summary>
/// VIP
/// </summary>
public class TVipConfig
{
    public int Level;
    public int VIPDivide;  // 分身数量
    public double VIPRage;  // 狂暴时的射速倍率
}

public static class TVConfigHelper
{
    private static Dictionary<int, TVipConfig> dataMap;

    public static Dictionary<int, TVipConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TVipConfig>("TVConfig", r => r.Level); }
    }
}
