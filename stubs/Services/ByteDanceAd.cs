// Stand-in for the ByteDance rewarded-ad SDK: logs the ad and reports it watched.
using System;

public static class ByteDanceAd
{
    public static void ShowRwdAd(AdType type, Action<object> onRewarded, int id = 0)
    {
        Console.WriteLine("ByteDanceAd: rewarded ad {0} (id {1}) shown and watched", type, id);
        // Every call is rewarded at once, with a null argument, unlike a real rewarded ad, which
        // pays only after it has been watched.
        onRewarded?.Invoke(null);
    }
}
