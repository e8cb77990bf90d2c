/*
 * Daily and weekly tasks from the TTaskConfig table, keyed by Id and cached on first access.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

/// <summary>
/// 每日/每周任务
/// </summary>
public class TTaskitemConfig
{
    public int Id;
    public int TaskType;  // 1 每日, 2 每周
    public int Active;  // 活跃度
    public int NeedNum;  // 目标数量
    public string Description;
    public JArray Rewards;  // 奖励 [[Id, SubId, 数量], ...]
}

public static class TTaskConfigHelper
{
    private static Dictionary<int, TTaskitemConfig> dataMap;

    public static Dictionary<int, TTaskitemConfig> DataMap
    {
        // The row type here is TTaskitemConfig. The similarly named TTaskConfig class holds
        // achievements from a different table.
        get { return dataMap ??= ConfigTable.Load<TTaskitemConfig>("TTaskConfig", r => r.Id); }
    }
}
