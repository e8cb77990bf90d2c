/// <summary>
/// 比赛状态 (RoomPlayModule.IsMatching)
/// </summary>
public enum EnumMatching
{
    Ing = 1
}
