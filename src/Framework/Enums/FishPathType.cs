/// <summary>
/// 路径插值方式
/// </summary>
public enum FishPathType
{
    linear,
    curve
}
