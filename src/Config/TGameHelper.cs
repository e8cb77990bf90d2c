using System.Collections.Generic;
using Newtonsoft.Json.Linq;

/// <summary>
/// 大厅全局配置 (按行号, 取第1行)
/// </summary>
public class TGameGlobalConfig
{
    public JArray FirstPackage;  // 登录礼包 [[道具Id, SubId, 数量], ...], 双倍奖励时数量翻倍
    public int FirstRechargePackagePrice;  // 首充礼包价格 (分)
    public int GuildVIPLimit;  // 联盟入口的VIP等级限制
    public int InvestCostRechargePrice;  // 出海保险价格 (分)
    public int ReliefGoldConditionLimit;  // 金币低于此值可领救济金
    public int ReliefGoldFetchCountForVip0;  // VIP0 每日救济金次数
    public int ReliefGoldFetchCountForVip1;  // VIP1 及以上每日救济金次数
}

public static class TGameHelper
{
    private static Dictionary<int, TGameGlobalConfig> dataMap;

    private static Dictionary<int, TGameGlobalConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TGameGlobalConfig>("TGame"); }
    }

    public static TGameGlobalConfig GetRow(int id)
    {
        return DataMap.TryGetValue(id, out TGameGlobalConfig row) ? row : null;
    }
}
