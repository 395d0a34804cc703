namespace MelneRio.Enums
{
    /// <summary>
    /// BackupRepositoryRetentionType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmBackupRepositoryRetentionType
    {
        ItemLevel = 0,
        SnapshotBased = 1,
    }
}
