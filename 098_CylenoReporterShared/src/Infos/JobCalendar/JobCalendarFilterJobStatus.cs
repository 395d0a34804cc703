/*
 * Job status filter values 1 to 3; no member is 0.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public enum JobCalendarFilterJobStatus
    {
        Success = 1,
        Warning = 2,
        Failed = 3
    }
}
