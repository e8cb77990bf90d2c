// 别的玩家的转盘：同自己的，转得快些
public class LotteryrodeOther : Lotteryrodetable
{
    /// <summary>
    /// Shortens the base wheel tween from 3 to 2 seconds.
    /// </summary>
    protected override float SpinTime
    {
        get
        {
            return 2f;
        }
    }
}
