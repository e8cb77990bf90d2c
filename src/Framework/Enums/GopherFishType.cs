/// <summary>
/// 服务器的地鼠类型 (TGopherConfig.FishTypeServer)
/// </summary>
public enum GopherFishType
{
    CLFR_Choji_Area_Fish = 2  // 范围地鼠
}
