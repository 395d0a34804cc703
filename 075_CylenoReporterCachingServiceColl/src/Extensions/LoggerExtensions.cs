/*
 * Shared info-level messages for the next scheduled collect and for finished intervals.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Cyleno.Reporter.CachingService.Collector.Extensions;

public static class LoggerExtensions
{
    public static void LogNextCollectInfo(this ILogger logger, DateTime nextCollect)
    {
        // ToLocalTime treats an Unspecified-kind value as UTC. The interval bounds below are
        // logged unconverted.
        logger.LogInformation("Next collect will be after {Time}", nextCollect.ToLocalTime());
    }

    public static void LogCollectedInterval(this ILogger logger, DateTime startTime, DateTime endTime)
    {
        logger.LogInformation("Interval {Start} - {End} collected", startTime, endTime);
    }
}
