/// <summary>
/// One segment of ObjTimeCount's time mapping: from RealTime on, fish time starts at FishTime and
/// advances Rate per unit of real time, tagged with Reason.
/// </summary>
public class FishTimeRateInner {
    public ulong RealTime {
        get;
        set;
    }

    public ulong FishTime {
        get;
        set;
    }

    public float Rate {
        get;
        set;
    }

    public int Reason {
        get;
        set;
    }

    public FishTimeRateInner(ulong _realTime, ulong _fishTime, 
            float _rate, int _reason) {
        RealTime = _realTime;
        FishTime = _fishTime;
        Rate = _rate;
        Reason = _reason;
    }
}
