/// <summary>
/// TGopherConfig.Idle 的随机方式
/// </summary>
public enum EnumIdleRand
{
    JoinTime = 0,  // 出生时
    RandTime = 1  // 生命中的随机时刻
}
