using System.Collections.Generic;
using Newtonsoft.Json.Linq;

/// <summary>
/// 锤子倍数阶梯与锻造 (Id 即星级, 按 Id 升序)
/// </summary>
public class TGopherGunForgeConfig
{
    public int Id;
    public long GunValue;  // 锤子倍数
    public int UpgradeJudge;  // 0 钻石解锁, 1 道具锻造
    public int DiamondNeed;  // 解锁/锻造花费
    public JArray ItemNeed;  // 锻造材料 [[Id, SubId, 数量], ...]
    public int rate;  // 锻造成功率 (%)
    public int CoinGet;  // 每5秒收获金币
    public int AwardRate;  // Boss暴击几率 (万分比)
}

public static class TGopherGunForgeHelper
{
    private static Dictionary<int, TGopherGunForgeConfig> dataMap;

    public static Dictionary<int, TGopherGunForgeConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TGopherGunForgeConfig>("TGopherGunForge", r => r.Id); }
    }
}
