/*
 * Repeats AlarmStatus name for name and number for number, so a cast between the two keeps each
 * state.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms
{
    public enum ChildAlarmStatus
    {
        Unknown = -1,
        Success = 0,
        Resolved = 1,
        Information = 2,
        Warning = 3,
        Error = 4,
        Acknowledged = 5,
        Remediated = 6,
    }
}
