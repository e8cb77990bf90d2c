/*
 * Achievements from the TTaskItem table, held as TTaskConfig rows keyed by Id. Despite the class
 * name, this is not the daily-task table.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

/// <summary>
/// 成就
/// </summary>
public class TTaskConfig
{
    public int Id;
    public int Kind;  // 成就类别 1..4
    public int NeedNum;  // 目标数量
    public string Description;
    public JArray Rewards;  // 奖励 [[Id, SubId, 数量], ...]
}

public static class TTaskItemHelper
{
    private static Dictionary<int, TTaskConfig> dataMap;

    public static Dictionary<int, TTaskConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TTaskConfig>("TTaskItem", r => r.Id); }
    }
}
