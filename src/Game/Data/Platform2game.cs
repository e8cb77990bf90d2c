// 平台服务器下发给游戏的状态值
public static class Platform2game
{
    // 首充礼包是否已领取(GamePlayer.FetchedFirstPackage)
    public enum FetchedFirstPackage
    {
        /// <summary>
        /// The explicit values let an integer 0 or 1 cast straight to these names.
        /// </summary>
        NotFetched = 0,
        DidFetched = 1,
    }
}
