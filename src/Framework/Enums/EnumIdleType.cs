/// <summary>
/// TGopherConfig.Idle 各项的下标
/// </summary>
public enum EnumIdleType
{
    Probability = 0,
    IdleRandType = 1,
    IdleActionTime = 2,  // 说话时长 (秒)
    LanguageID = 3
}
