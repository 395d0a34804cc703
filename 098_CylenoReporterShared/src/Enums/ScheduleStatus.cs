/*
 * Schedule states; None is 0 and so the default value.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Enums
{
    public enum ScheduleStatus
    {
        None = 0,
        Success = 1,
        Warning = 2,
        Error = 3,
        Processing = 4
    }
}
