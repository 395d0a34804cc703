/*
 * Alarm states; Unknown is -1 and Success 0, so an unset field reads as Success.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Alarms
{
    public enum AlarmHistoryStatus
    {
        Unknown = -1,
        Success = 0,
        Resolved = 1,
        Information = 2,
        Warning = 3,
        Error = 4,
        Acknowledged = 5
    }
}
