/*
 * Converts a DateTime to UTC, then to whole seconds since the Unix epoch, dropping any fraction.
 */
using System;

public class TimeUtil
{
    static readonly DateTime UNIX_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    // 1970年からの秒数
    public static long GetUnixTime(DateTime dateTime)
    {
        return (long)(dateTime.ToUniversalTime() - UNIX_EPOCH).TotalSeconds;
    }
}
