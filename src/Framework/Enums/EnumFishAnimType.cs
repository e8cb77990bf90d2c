/// <summary>
/// 地鼠表 AnimControl 中禁用的动画
/// </summary>
public enum EnumFishAnimType
{
    hit = 1,
    idle = 2,
    dead = 3
}
