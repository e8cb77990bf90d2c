/*
 * Hot-update versions from the THotFix table, keyed by 1-based row number, not by GameId.
 */
using System.Collections.Generic;

/// <summary>
/// 热更版本
/// </summary>
public class THotFixConfig
{
    public int GameId;
    public string Version;
}

public static class THotFixHelper
{
    private static Dictionary<int, THotFixConfig> dataMap;

    public static Dictionary<int, THotFixConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<THotFixConfig>("THotFix"); }
    }
}
