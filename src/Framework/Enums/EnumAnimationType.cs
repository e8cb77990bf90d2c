/// <summary>
/// 面板打开动画
/// </summary>
public enum EnumAnimationType
{
    None
}
