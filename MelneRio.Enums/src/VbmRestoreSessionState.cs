namespace MelneRio.Enums
{
    /// <summary>
    /// RestoreSessionState of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmRestoreSessionState
    {
        Working = 0,
        Stopped = 1,
    }
}
