namespace MelneRio.Enums
{
    /// <summary>
    /// JobStatus of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmJobStatus
    {
        Stopped = 0,
        Running = 1,
        Success = 2,
        Failed = 3,
        Warning = 4,
        NotConfigured = 5,
        Disconnected = 6,
        Queued = 7,
    }
}
