/// <summary>
/// 道具 SubId
/// </summary>
public enum EnumItemGame
{
    GameItem_Gift = 6  // 奖券
}
