using System.Collections.Generic;

/// <summary>
/// 服务器开关 (按行号, 取第1行)
/// </summary>
public class TServConfig
{
    public int GuildSwitch;  // 联盟入口: 0 开, 1 按VIP, 其他 关
}

public static class TServConfigHelper
{
    private static Dictionary<int, TServConfig> dataMap;

    private static Dictionary<int, TServConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TServConfig>("TServConfig"); }
    }

    public static TServConfig GetRow(int id)
    {
        return DataMap.TryGetValue(id, out TServConfig row) ? row : null;
    }
}
