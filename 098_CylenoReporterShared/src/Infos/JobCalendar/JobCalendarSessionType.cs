/*
 * Session kinds; Unknown is -1, so an unset field reads as Finished.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public enum JobCalendarSessionType
    {
        [UnknownEnumValue]
        Unknown = -1,
        Finished = 0,
        Running = 1,
        Planned = 2,
    }
}
