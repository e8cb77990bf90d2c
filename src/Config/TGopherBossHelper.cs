/*
 * Describes each world boss's movement and loads the TGopherBoss table keyed by each row's Id,
 * caching it on first use.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

/// <summary>
/// 世界Boss
/// </summary>
public class TGopherBossConfig
{
    public int Id;
    public int PathType;  // 路径类型: 1 左右移动, 2 原地动画
    public float AnimationSpeed;  // 动画速度
    public JArray Behaviour;  // 行为序列: 1 移动, 2 待机
    public JArray BehaviourTime;  // 每个行为的时长 (毫秒)
    public float Xstart;  // 水平移动起点
    public float Xend;  // 水平移动终点
    public float Zangle;  // 转身最大角度
    public float Zposition;  // 深度
}

public static class TGopherBossHelper
{
    private static Dictionary<int, TGopherBossConfig> dataMap;

    private static Dictionary<int, TGopherBossConfig> DataMap
    {
        // Keyed by r.Id, so two rows sharing an Id make the load throw and leave dataMap null for
        // the next attempt.
        get { return dataMap ??= ConfigTable.Load<TGopherBossConfig>("TGopherBoss", r => r.Id); }
    }

    public static TGopherBossConfig GetRow(int id)
    {
        return DataMap.TryGetValue(id, out TGopherBossConfig row) ? row : null;
    }
}
