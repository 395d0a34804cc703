/*
 * Schedule kinds; Unknown is -1, so an unset field reads as Daily at 0.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public enum JobCalendarScheduleType
    {
        [UnknownEnumValue]
        Unknown = -1,
        Daily = 0,
        Monthly = 1,
        Periodically = 2,
        Continuously = 3,
        Chained = 4,
    }
}
