using System;

/// <summary>
/// Unix time in seconds.
/// </summary>
public static class TimeStampUtil
{
    public static long GetCurrentTime(int offsetSeconds = 0)
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + offsetSeconds;
    }
}
