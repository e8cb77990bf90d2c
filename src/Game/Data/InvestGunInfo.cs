/*
 * Holds the purchased tier, highest gun value and claimed rewards; the finished array is copied
 * into a new list, or an empty one for null.
 */
using System.Collections.Generic;

// 炮倍投资：已买到的档位、最高炮倍、已领奖励的炮倍
public class InvestGunInfo
{
    public int MaxRechargeId;
    public int MaxGunValue;
    public List<int> FinishedList;

    public InvestGunInfo(int maxRechargeId, int maxGunValue, int[] finished)
    {
        MaxRechargeId = maxRechargeId;
        MaxGunValue = maxGunValue;
        FinishedList = finished == null ? new List<int>() : new List<int>(finished);
    }
}
