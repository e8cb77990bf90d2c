/// <summary>
/// 地鼠大小 (TGopherConfig.FishType)
/// </summary>
public enum TGopherPhaseFishTypeEnum
{
    Small = 1,
    Mid = 2,
    Big = 3
}
