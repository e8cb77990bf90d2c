// The rewarded-ad placements the game shows (ByteDanceAd.ShowRwdAd).
public enum AdType
{
    FishAuto,
    FishPenetrate,
    Shop,
    FishUseItem,
    Sail,
}
