/*
 * Maps real time to a scaled fish time and back as a piecewise-linear function built from rate
 * windows. addTimeRate only records a window and marks the data dirty. The next conversion or
 * query calls _tidy, which sorts the windows, removes overlaps and gaps, and stores the fish time
 * reached at each segment start. Lookups find the segment containing a time and interpolate within
 * it. Times before the first segment map to themselves, with rate 1 and reason 0.
 */
using System.Collections.Generic;
using System.Linq;

public class ObjTimeCount {
    private List<FishTimeRateConfig> configList_;
    private List<FishTimeRateInner> innerList_;
    /// <summary>
    /// Index of the segment last found by real time, or -1; each rebuild resets it.
    /// </summary>
    private int cacheIndex_;
    private bool isDirty_;

    public ObjTimeCount() {
        configList_ = new List<FishTimeRateConfig>();
        innerList_ = new List<FishTimeRateInner>();
        cacheIndex_ = -1;
        isDirty_ = false;
    }

    /// <summary>
    /// After this, conversions return their input unchanged until windows are added again.
    /// </summary>
    public void reset() {
        configList_.Clear();
        innerList_.Clear();
        cacheIndex_ = -1;
        isDirty_ = false;
    }

    public ulong convertRealTimeToFishTime(ulong realTime) {
        if (isDirty_) {
            _tidy();
        }
        var fishTimeRate = _findInnerByRealTime(realTime);
        if (fishTimeRate == null) {
            return realTime;
        }
        // Example: one window at 1000 lasting 500 at rate 5000 gives segments (1000→1000, 0.5) and
        // (1500→1250, 1.0). Real 1200 maps to 1000 + 200 × 0.5 = 1100, and real 2000 maps to 1250
        // + 500 = 1750.
        return fishTimeRate.FishTime + 
            (ulong)((float)(realTime - fishTimeRate.RealTime) * fishTimeRate.Rate);
    }

    public ulong convertFishTimeToRealTime(ulong fishTime) {
        if (isDirty_) {
            _tidy();
        }
        var fishTimeRate = _findInnerByFishTime(fishTime);
        if (fishTimeRate == null) {
            return fishTime;
        }
        // Inverse: with the same segments, fish 1100 falls in the segment starting at fish 1000
        // and maps to 1000 + 100 / 0.5 = 1200.
        return fishTimeRate.RealTime + 
            (ulong)((float)(fishTime - fishTimeRate.FishTime) / fishTimeRate.Rate);
    }

    public void addTimeRate(ulong realTime, 
            ulong durationInMillionSeconds, int rateInTenThousand, int reason) {
        configList_.Add(new FishTimeRateConfig(realTime, 
            durationInMillionSeconds, rateInTenThousand, reason));
        // Nothing is rebuilt until the next lookup, so many windows can be added cheaply.
        isDirty_ = true;
    }

    public float getTimeRate(ulong realTime) {
        // _tidy returns at once when nothing was added since the last rebuild.
        _tidy();
        var fishTimeRate = _findInnerByRealTime(realTime);
        return fishTimeRate != null ? fishTimeRate.Rate : 1.0f;
    }

    public int getReason(ulong realTime) {
        _tidy();
        var fishTimeRate = _findInnerByRealTime(realTime);
        return fishTimeRate != null ? fishTimeRate.Reason : 0;
    }

    private FishTimeRateInner _findInnerByRealTime(ulong realTime) {
        FishTimeRateInner findConfig = null;
        if (innerList_.Count > 0) {
            // Fast path: the cached segment is reused when realTime lies in [its start, next
            // start), or past the start of the last segment.
            if (cacheIndex_ >= 0 && cacheIndex_ < innerList_.Count) {
                var currentConfig = innerList_[cacheIndex_];
                if (realTime >= currentConfig.RealTime) {
                    if (innerList_.Count == cacheIndex_ + 1 
                            || realTime < innerList_[cacheIndex_ + 1].RealTime) 
                    {
                        findConfig = currentConfig;
                    }
                }
            }
            if (findConfig == null) {
                // Fallback scan counts segments starting at or before realTime and caches the last
                // one; -1, before every segment, returns null.
                cacheIndex_ = -1;
                foreach (var config in innerList_) {
                    if (realTime < config.RealTime) {
                        break;
                    }else {
                        ++ cacheIndex_;
                    }
                }
                if (cacheIndex_ >= 0) {
                    findConfig = innerList_[cacheIndex_];
                }
            }
        }
        return findConfig;
    }

    private FishTimeRateInner _findInnerByFishTime(ulong fishTime) {
        FishTimeRateInner findConfig = null;
        if (innerList_.Count > 0) {
            var configIndex = -1;
            // Same scan on fish-time starts, without caching; it relies on segments being in
            // rising fish-time order.
            foreach (var config in innerList_) {
                if (fishTime < config.FishTime) {
                    break;
                }else {
                    ++ configIndex;
                }
            }
            if (configIndex >= 0) {
                findConfig = innerList_[configIndex];
            }
        }
        return findConfig;
    }

    private void _tidy() {
        if (isDirty_ == false) {
            return;
        }
        isDirty_ = false;
        innerList_.Clear();
        cacheIndex_ = -1;
        configList_.Sort(
            (FishTimeRateConfig a, FishTimeRateConfig b) => {
                return a.RealTime.CompareTo(b.RealTime);
            });
        // Copies go into sortList, so the trimming below never changes configList_ and a later
        // rebuild starts from the original durations.
        var sortList = new List<FishTimeRateConfig>();
        foreach (var config in configList_) {
            if (sortList.Count == 0) {
                sortList.Add(new FishTimeRateConfig(config.RealTime, 
                    config.DurationInMillionSeconds, config.RateInTenThousand, 
                    config.Reason));
                continue;
            }
            var lastConfig = sortList.Last();
            var lastConfigEndTime = lastConfig.RealTime + lastConfig.DurationInMillionSeconds;
            // Gap case: a normal-speed previous window is stretched to the next start; otherwise a
            // normal-speed filler covers the gap, with the next window's reason.
            if (lastConfigEndTime < config.RealTime) {
                if (lastConfig.RateInTenThousand == 10000) {
                    lastConfig.DurationInMillionSeconds = 
                        config.RealTime - lastConfig.RealTime;
                }else {
                    sortList.Add(new FishTimeRateConfig(lastConfigEndTime,
                        config.RealTime - lastConfigEndTime, 10000, config.Reason));
                }   
            }else {
                // Overlap or touching case: the earlier window is cut to end where the next
                // begins, so a later-starting window wins.
                lastConfig.DurationInMillionSeconds = 
                    config.RealTime - lastConfig.RealTime;
            }
            sortList.Add(new FishTimeRateConfig(config.RealTime, 
                config.DurationInMillionSeconds, config.RateInTenThousand, config.Reason));
        }
        foreach (var config in sortList) {
            if (innerList_.Count == 0) {
                // The first fish start equals its real time, continuing the identity mapping used
                // before it.
                innerList_.Add(new FishTimeRateInner(config.RealTime, config.RealTime,
                    config.RateInTenThousand / 10000.0f, config.Reason));
                continue;
            }
            var lastInner = innerList_.Last();
            // Fish start = previous fish start + real time elapsed × previous rate, e.g. previous
            // (1000, 1000, 0.5) and a start of 1500 give 1250.
            innerList_.Add(new FishTimeRateInner(config.RealTime,
                lastInner.FishTime + 
                    (ulong)((float)(config.RealTime - lastInner.RealTime) * lastInner.Rate),
                config.RateInTenThousand / 10000.0f, config.Reason));
        }
        // A last window not at normal speed gets a closing rate-1 segment at its end, so later
        // time runs normally from the fish time reached.
        if (sortList.Last().RateInTenThousand != 10000) {
            var lastInner = innerList_.Last();
            innerList_.Add(new FishTimeRateInner(
                lastInner.RealTime + sortList.Last().DurationInMillionSeconds, 
                lastInner.FishTime + 
                    (ulong)((float)sortList.Last().DurationInMillionSeconds * lastInner.Rate),
                1.0f, 0));
        }
    }
}
