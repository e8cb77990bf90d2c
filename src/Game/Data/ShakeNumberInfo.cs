/*
 * Plain holder for the number-shaking activity's state; unlike ActiveInfo, the constructor stores
 * both lists as given, so either can be null.
 */
using System.Collections.Generic;

// 摇数字活动：已摇出的数字、每天宝箱的状态、今日是否已摇、是否已领大奖
public class ShakeNumberInfo
{
    public int NumberLength;
    public List<int> NumberList;
    public List<int> BoxStateList;
    public int ActFlag;
    public int FetchedFlag;

    public ShakeNumberInfo(int numberLength, List<int> numberList, List<int> boxStateList, int actFlag, int fetchedFlag)
    {
        NumberLength = numberLength;
        NumberList = numberList;
        BoxStateList = boxStateList;
        ActFlag = actFlag;
        FetchedFlag = fetchedFlag;
    }
}
