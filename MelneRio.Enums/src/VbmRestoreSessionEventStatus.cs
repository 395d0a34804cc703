namespace MelneRio.Enums
{
    /// <summary>
    /// RestoreSessionEventStatus of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmRestoreSessionEventStatus
    {
        Running = 0,
        Success = 1,
        Warning = 2,
        Failed = 3,
        Cancelled = 4,
        Skipped = 5,
    }
}
