/// <summary>
/// TGopherConfig.Hit 各项的下标
/// </summary>
public enum EnumHitType
{
    Probability = 0,
    TimeJoin = 1,  // 间隔 (秒)
    HitActionTime = 2,  // 说话时长 (秒)
    LanguageID = 3
}
