using System.Collections.Generic;
using Newtonsoft.Json.Linq;

/// <summary>
/// 地鼠 (Id 1..11 对应图鉴的11格)
/// </summary>
public class TGopherConfig
{
    public int Id;
    public string Name;
    public int FishType;  // 见 EnumFishType
    public int FishTypeServer;  // 服务器类型, 见 GopherFishType
    public int Multiple;  // 倍数
    public int MultipleView;  // 1 显示倍数
    public string Model;  // 模型 (Hammer/<Model>, Fish/<Model>_Multiple)
    public float Radius;  // 半径
    public int Rotate;  // 见 EnumRotateType
    public int ViewFloor;  // 显示层
    public int GoldWheel;  // 死亡特效, 见 EnumFishEffect
    public string DieVoice;  // 死亡音效 (AudioPrefab/<DieVoice>)
    public JArray AnimControl;  // 禁用的动画, 见 EnumAnimationControlType
    public JArray Idle;  // 待机说话 [概率, 随机方式, 时长, [说话Id]]
    public JArray Hit;  // 受击说话 [概率, 间隔, 时长, [说话Id]]
}

public static class TGopherHelper
{
    private static Dictionary<int, TGopherConfig> dataMap;

    public static Dictionary<int, TGopherConfig> DataMap
    {
        get { return dataMap ??= ConfigTable.Load<TGopherConfig>("TGopher", r => r.Id); }
    }

    public static TGopherConfig GetRow(int id)
    {
        return DataMap.TryGetValue(id, out TGopherConfig row) ? row : null;
    }
}
