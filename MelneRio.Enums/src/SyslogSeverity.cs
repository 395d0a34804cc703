namespace MelneRio.Enums
{
    /// <summary>
    /// Syslog severity levels (RFC 5424 numbers, as in MelneRio.Proto.SyslogSeverity).
    /// </summary>
    public enum SyslogSeverity
    {
        Unknown = -1,
        Emergency = 0,
        Alert = 1,
        Critical = 2,
        Error = 3,
        Warning = 4,
        Notice = 5,
        Informational = 6,
        Debug = 7,
    }
}
