/// <summary>
/// 道具 Id
/// </summary>
public enum EnumItemFrom
{
    GameItem_1 = 0  // 货币类
}
