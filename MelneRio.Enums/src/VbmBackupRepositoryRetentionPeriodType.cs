namespace MelneRio.Enums
{
    /// <summary>
    /// BackupRepositoryRetentionPeriodType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmBackupRepositoryRetentionPeriodType
    {
        Month = 0,
        Day = 1,
        Year = 2,
    }
}
