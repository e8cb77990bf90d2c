/// <summary>
/// 地鼠表 AnimControl 中禁用的动画
/// </summary>
public enum EnumAnimationControlType
{
    Hit = 1,
    Idle = 2,
    Dead = 3
}
