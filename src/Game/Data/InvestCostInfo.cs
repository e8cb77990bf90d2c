/*
 * Holds the purchase flag, total spent and claimed reward ids, copying the id array into a new
 * list, or an empty one for null.
 */
using System.Collections.Generic;

// 消耗投资：是否已购买、累计消耗金币、已领奖励
public class InvestCostInfo
{
    public int IsRecharged;
    public long TotalCost;
    public List<int> FinishedList;

    public InvestCostInfo(int isRecharged, long totalCost, int[] finished)
    {
        IsRecharged = isRecharged;
        TotalCost = totalCost;
        FinishedList = finished == null ? new List<int>() : new List<int>(finished);
    }
}
