/*
 * Session states; Success is 2 here but 1 in JobCalendarFilterJobStatus.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public enum JobCalendarSessionStatus
    {
        [UnknownEnumValue]
        Unknown = 0,
        Running = 1,
        Success = 2,
        Warning = 3,
        Failed = 4,
    }
}
