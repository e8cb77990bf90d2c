using System.Collections.Generic;
using Newtonsoft.Json.Linq;

/// <summary>
/// 打地鼠全局配置 (按行号, 取第1行)
/// </summary>
public class TGopherGlobalConfig
{
    public int BonusNeedFishCount;  // 奖金抽奖需要击杀的奖金地鼠数
    public int BulletLimit;  // 场上自己的锤击上限
    public JArray BulletRate;  // 每秒锤击次数 [普通, 穿透]
    public JArray BulletSpeed;  // 锤击速度 [普通, 穿透倍率]
    public int EnergyCostDegreeForShoot;  // 能量锤消耗: 锤子倍数的倍数
    public JArray ForgeItemPos;  // 锻造材料的位置 [[x, y, z], ...]
    public JArray ForgeSuccessNeed;  // 必定成功需要的道具 [Id, SubId, 数量]
}

public static class TGopherGlobalHelper
{
    private static Dictionary<int, TGopherGlobalConfig> dataMap;

    private static Dictionary<int, TGopherGlobalConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TGopherGlobalConfig>("TGopherGlobal"); }
    }

    public static TGopherGlobalConfig GetRow(int id)
    {
        return DataMap.TryGetValue(id, out TGopherGlobalConfig row) ? row : null;
    }
}
