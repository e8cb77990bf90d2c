/// <summary>
/// 地鼠类型 (TGopherConfig.FishType); 同值的名字互为别名
/// </summary>
public enum EnumFishType
{
    None = 0,
    Small = 1,
    Midle = 2,
    Medium = 2,
    Big = 3,
    Gold = 4,
    Special = 5,  // 奖金地鼠
    Boss = 6,
    LittleFish = 1,
    MiddleFish = 2,
    BigFish = 3
}
