/// <summary>
/// 房间类型 (TGopherRoomConfig.Type)
/// </summary>
public enum EnumFishingRoomType
{
    Common = 1,
    FreeMatch = 2,  // 挑战赛
    RewardMatch = 3  // 奖金赛
}
