/*
 * Alarm severity levels and status kinds, each numbered from 1, so a default zero names no member.
 */
#pragma warning disable 1591

namespace DataSets {
    public enum RSAlarmSeverity
    {
        Minor = 1,

        Medium = 2,

        Major = 3,

        Critical = 4,
    }

    public enum RSAlarmStatus
    {
        Info = 1,

        Error = 2,

        Warning = 3,

        Resolved = 4,
    }
}

#pragma warning restore 1591
