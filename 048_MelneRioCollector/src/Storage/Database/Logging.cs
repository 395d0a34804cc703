/*
 * Formats a TimeSpan as a short readable string, using the largest unit whose threshold it
 * exceeds.
 */
using System;

namespace MelneRio.Collector.Storage.Database;

public static class Logging
{
    /// <summary>
    /// Provides TimeSpan description for printing
    /// </summary>
    public static string DS(this TimeSpan span)
    {
        // The thresholds are strict, so 90000 ms prints "1.5 min" but exactly 60000 ms prints "60
        // sec"; negative spans fall through to ms.
        return span.TotalMilliseconds > 3600000
            ? $"{span.TotalMilliseconds / 3600000.0:0.##} hr"
            : span.TotalMilliseconds > 60000
                ? $"{span.TotalMilliseconds / 60000.0:0.##} min"
                : span.TotalMilliseconds > 1000 ? $"{span.TotalMilliseconds / 1000:0.##} sec" : $"{span.TotalMilliseconds:0.##} ms";
    }
}
