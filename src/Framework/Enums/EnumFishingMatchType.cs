/// <summary>
/// 比赛类型, 与房间类型同值
/// </summary>
public enum EnumFishingMatchType
{
    FreeMatch = 2,  // 挑战赛
    RewardMatch = 3  // 奖金赛
}
