/*
 * Estimates server time in Unix milliseconds from the local UTC clock plus an offset recorded by
 * SetServerTimestamp, and converts between such timestamps and DateTime.
 */
using System;

// 服务器时间：记下服务器时间戳（毫秒）与本机时钟的差，之后按本机时钟推算
public static class TimeController
{
    private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    private static long offsetMs;

    private static long localTimestamp()
    {
        return (long)(DateTime.UtcNow - epoch).TotalMilliseconds;
    }

    public static void SetServerTimestamp(ulong timestamp)
    {
        // Example: a server time of 1000500 while local time is 1000000 gives an offset of 500, so
        // GetServerTimestamp later adds 500 to local time. Until this is called, the offset is 0.
        offsetMs = (long)timestamp - localTimestamp();
    }

    public static ulong GetServerTimestamp()
    {
        return (ulong)(localTimestamp() + offsetMs);
    }

    public static DateTime GetServerDateTime()
    {
        return ConvertTimestampToLocalDateTime(GetServerTimestamp());
    }

    // 毫秒时间戳 -> 本地时间
    public static DateTime ConvertTimestampToLocalDateTime(ulong timestamp)
    {
        return epoch.AddMilliseconds(timestamp).ToLocalTime();
    }

    // 时间 -> 毫秒时间戳
    public static ulong ConvertDateTimeToTimestamp(DateTime time)
    {
        return (ulong)(time.ToUniversalTime() - epoch).TotalMilliseconds;
    }
}
