namespace MelneRio.Enums
{
    /// <summary>
    /// Category of an event reported to the monitor; the numbers are those of its gRPC contract
    /// (MelneRio.Proto.EventCategory), Custom comes after them.
    /// </summary>
    public enum EventCategory
    {
        Unknown = -1,
        Info = 0,
        Warning = 1,
        Error = 2,
        User = 3,
        Custom = 4,
    }
}
