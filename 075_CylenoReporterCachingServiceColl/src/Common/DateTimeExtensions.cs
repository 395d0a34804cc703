namespace Cyleno.Reporter.CachingService.Common;

internal static class DateTimeExtensions
{
    /// <summary>
    /// The first instant of the day (00:00:00), keeping the kind.
    /// </summary>
    public static DateTime BeginOfDay(this DateTime value) => value.Date;

    /// <summary>
    /// The last instant of the day (one tick before the next midnight), keeping the kind.
    /// </summary>
    public static DateTime EndOfDay(this DateTime value) => value.Date.AddDays(1).AddTicks(-1);
}
