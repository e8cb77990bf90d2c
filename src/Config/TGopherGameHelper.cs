/*
 * Room settings from the TGopherGame table, keyed by each row's Id, loaded once on first access to
 * DataMap and reused afterwards.
 */
using System.Collections.Generic;

/// <summary>
/// 房间 (场次)
/// </summary>
public class TGopherRoomConfig
{
    public int Id;
    public string RoomName;
    public int Type;  // 1 普通场, 2 挑战赛, 3 奖金赛 (EnumFishingRoomType)
    public long MinGun;  // 最小锤子倍数
    public long MaxGun;  // 最大锤子倍数
    public long Unlock;  // 需要解锁的锤子倍数
    public long LimitMinCurrency;  // 入场金币
    public int ViewAngle;  // 1 正面视角
}

public static class TGopherGameHelper
{
    private static Dictionary<int, TGopherRoomConfig> dataMap;

    public static Dictionary<int, TGopherRoomConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TGopherRoomConfig>("TGopherGame", r => r.Id); }
    }

    public static TGopherRoomConfig GetRow(int id)
    {
        // Returns null rather than throwing for an Id the table lacks.
        return DataMap.TryGetValue(id, out TGopherRoomConfig row) ? row : null;
    }
}
