/*
 * Interval units; Hours is 2 by following Minutes.
 */
namespace Cyleno.Reporter.Shared.Infos
{
    public enum ScheduleIntervalType
    {
        Minutes = 1,
        Hours
    }
}
