using System.Collections.Generic;

/// <summary>
/// 功能地鼠 (炸弹/闪电) 的表现时长
/// </summary>
public class TGopherEffectConfig
{
    public int FunctionalId;  // 移除原因, 见 EnumFishRemoveReason
    public int DurationMin;  // 每条关联地鼠的时长 (秒), 0 表示固定用 DurationMax
    public float DurationMax;  // 最长时长 (秒)
}

public static class TGopherEffectHelper
{
    private static Dictionary<int, TGopherEffectConfig> dataMap;

    public static Dictionary<int, TGopherEffectConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TGopherEffectConfig>("TGopherEffect"); }
    }
}
