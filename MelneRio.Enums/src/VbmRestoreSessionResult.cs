namespace MelneRio.Enums
{
    /// <summary>
    /// RestoreSessionResult of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmRestoreSessionResult
    {
        Success = 0,
        Warning = 1,
        Failed = 2,
    }
}
