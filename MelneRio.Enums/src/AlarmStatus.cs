namespace MelneRio.Enums
{
    /// <summary>
    /// Status of a triggered alarm in the monitor; the numbers are those of its gRPC contract
    /// (MelneRio.Proto.AlarmStatus), NotAvailable comes after them.
    /// </summary>
    public enum AlarmStatus
    {
        Unknown = -1,
        Ok = 0,
        Resolved = 1,
        Information = 2,
        Warning = 3,
        Error = 4,
        Acknowledged = 5,
        Remediated = 6,
        SuppressingResolve = 7,
        NotAvailable = 8,
    }
}
