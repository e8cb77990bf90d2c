/// <summary>
/// Holds either an ordinary gopher config (FishType 0) or a boss config (FishType 1), and the
/// constructor used decides which.
/// </summary>
public class FishComeData
{
    public int FishType;

    public TGopherConfig FishConfig;
    public TGopherBossConfig BossConfig;

    public FishComeData(TGopherConfig fish)
    {
        FishType = 0;
        FishConfig = fish;
    }

    public FishComeData(TGopherBossConfig boss)
    {
        FishType = 1;
        BossConfig = boss;
    }
}
