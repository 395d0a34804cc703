/*
 * Lists alarm states; Unknown is -1, so an enum left at default reads as Success.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms
{
    public enum AlarmStatus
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
