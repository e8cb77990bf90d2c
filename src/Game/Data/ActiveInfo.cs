/*
 * Holds daily and weekly activity totals and the ids of claimed rewards; a null id list is
 * replaced by an empty one.
 */
using System.Collections.Generic;

// 任务活跃度：每日/每周活跃值和已领取的活跃奖励
public class ActiveInfo
{
    public int DailyActiveValue;
    public int WeeklyActiveValue;
    public List<int> CompleteIdList;

    public ActiveInfo(int dailyActiveValue, int weeklyActiveValue, List<int> completeIdList)
    {
        DailyActiveValue = dailyActiveValue;
        WeeklyActiveValue = weeklyActiveValue;
        CompleteIdList = completeIdList ?? new List<int>();
    }
}
