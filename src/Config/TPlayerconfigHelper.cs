/*
 * Player levels from the TPlayerconfig table, keyed by level Id, each giving the experience to
 * reach it. The table is loaded once and cached.
 */
using System.Collections.Generic;

/// <summary>
/// 玩家等级
/// </summary>
public class TPlayerLevelConfig
{
    public int Id;  // 等级
    public long NeedExp;  // 升到此级需要的经验
}

public static class TPlayerconfigHelper
{
    private static Dictionary<int, TPlayerLevelConfig> dataMap;

    public static Dictionary<int, TPlayerLevelConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TPlayerLevelConfig>("TPlayerconfig", r => r.Id); }
    }
}
