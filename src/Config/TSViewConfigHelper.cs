using System.Collections.Generic;
using Newtonsoft.Json.Linq;

/// <summary>
/// 商城货架
/// </summary>
public class TSViewConfig
{
    public int Id;  // 购买时发给服务器的商品Id
    public int ShopId;  // 商品内容, 见 TShConfig
    public int ShopType;  // 0 普通, 1 每日 (看广告领取), 见 Shop_Type
    public int TipType;  // 页签 (从1开始)
    public int Show;  // 1 显示
    public int BuyLimit;  // 每日次数, -1 不限
    public string Icon;  // 图标 (UI/ItemIcon/<Icon>)
    public JArray CostType;  // 花费类型, 见 EnumCostType
    public JArray Price;  // 价格 (RMB 为分)
}

public static class TSViewConfigHelper
{
    private static Dictionary<int, TSViewConfig> dataMap;

    public static Dictionary<int, TSViewConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TSViewConfig>("TSViewConfig", r => r.Id); }
    }
}
