namespace MelneRio.Enums
{
    /// <summary>
    /// RestoreSessionType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmRestoreSessionType
    {
        Vex = 0,
        Veod = 1,
        Vesp = 2,
        Vet = 3,
    }
}
