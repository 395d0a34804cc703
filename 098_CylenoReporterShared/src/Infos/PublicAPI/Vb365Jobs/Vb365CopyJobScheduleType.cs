/*
 * Two identical enums for copy job schedules, numbered Immediate 1 through DailyAtTime 3. The
 * second carries the schema name Vb365CopyJobScheduleType, and the equal numbering lets a cast map
 * one onto the other.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs
{
    public enum Vb365CopyJobScheduleType
    {
        Unknown = -1,
        Immediate = 1,
        Periodically,
        DailyAtTime
    }

    [CustomSwaggerSchema(Name = "Vb365CopyJobScheduleType")]
    public enum Vb365CopyJobScheduleType2
    {
        Unknown = -1,
        Immediate = 1,
        Periodically,
        DailyAtTime
    }
}
