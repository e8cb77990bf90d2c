/// <summary>
/// One requested rate window: it starts at RealTime, lasts DurationInMillionSeconds, runs at
/// RateInTenThousand in ten-thousandths (10000 is normal) and carries a Reason. ObjTimeCount sorts
/// these windows and trims their durations.
/// </summary>
public class FishTimeRateConfig {
    public ulong RealTime {
        get;
        set;
    }

    public ulong DurationInMillionSeconds {
        get;
        set;
    }

    public int RateInTenThousand;

    public int Reason {
        get;
        set;
    }

    public FishTimeRateConfig(
         ulong _realTime, ulong _durationInMillionSeconds,
         int _rateInTenThousand, int _reason) {
            RealTime = _realTime;
            DurationInMillionSeconds = _durationInMillionSeconds;
            RateInTenThousand = _rateInTenThousand;
            Reason = _reason;
    }
}
