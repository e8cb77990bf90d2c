/// <summary>
/// 地鼠死亡的金币特效 (TGopherConfig.GoldWheel; 0 无)
/// </summary>
public enum EnumFishEffect
{
    Common = 1,
    Roulette = 2,  // 转盘
    Rich = 3,
    Zillionaire = 4
}
