/*
 * Multiple-hit levels from the TGopherHit table. The rows carry no Id, so they are keyed by
 * 1-based row order.
 */
using System.Collections.Generic;

/// <summary>
/// 倍击档位 (与倍击面板的格子一一对应)
/// </summary>
public class TGopherMultipleHitConfig
{
    public int MultipleHit;  // 倍击
}

public static class TGopherHitHelper
{
    private static Dictionary<int, TGopherMultipleHitConfig> dataMap;

    public static Dictionary<int, TGopherMultipleHitConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TGopherMultipleHitConfig>("TGopherHit"); }
    }
}
