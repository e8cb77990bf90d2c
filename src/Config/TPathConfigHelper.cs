using System.Collections.Generic;

/// <summary>
/// 地鼠路径
/// </summary>
public class TPatConfig
{
    public int Id;
    public string name;  // 路径名, 对应 TWay 的 key
}

public static class TPathConfigHelper
{
    private static Dictionary<int, TPatConfig> dataMap;

    public static Dictionary<int, TPatConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TPatConfig>("TPathConfig", r => r.Id); }
    }
}
