// 福利猪：存入的福利金、到期时间(秒)、是否已领取、砸开次数
public class WelfarePigInfo
{
    public long Welfare;
    public ulong ExpireTime;
    public int IsFetched;
    public int IsBroken;
    public int BrokenCount;

    /// <summary>
    /// Copies every argument unchanged; the fetched and broken states stay integers, so callers
    /// compare them with numbers rather than bools.
    /// </summary>
    public WelfarePigInfo(long welfare, ulong expireTime, int isFetched, int isBroken, int brokenCount)
    {
        Welfare = welfare;
        ExpireTime = expireTime;
        IsFetched = isFetched;
        IsBroken = isBroken;
        BrokenCount = brokenCount;
    }
}
