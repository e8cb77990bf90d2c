/// <summary>
/// 自动锁定时依次切换的地鼠类型 (TGopherConfig.FishType)
/// </summary>
public enum FishType
{
    ShaJin = 1,
    MiLu = 2,
    ErQi = 3,
    BaoZha = 4,
    JiZi = 5,
    Beast = 6
}
