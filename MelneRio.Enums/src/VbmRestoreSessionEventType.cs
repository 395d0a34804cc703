namespace MelneRio.Enums
{
    /// <summary>
    /// RestoreSessionEventType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmRestoreSessionEventType
    {
        None = 0,
        Save = 1,
        Export = 2,
        Send = 3,
        Restore = 4,
        View = 5,
    }
}
