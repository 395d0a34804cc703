/*
 * Byte-backed schedule session states; Processing is 0, so an unset field already reads as
 * Processing.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Enums
{
    public enum ScheduleSessionStatus : byte
    {
        Processing = 0,
        Failed = 1,
        Success = 2,
        Warning = 3,
        Stopped = 4,
        Stopping = 5,
        Rollback = 6,
        InQueue = 7,
        FailedWithoutStart = 8,
    }
}
