namespace MelneRio.Enums
{
    /// <summary>
    /// BackupRepositoryYearlyRetentionPeriod of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmBackupRepositoryYearlyRetentionPeriod
    {
        Year1 = 0,
        Years2 = 1,
        Years3 = 2,
        Years5 = 3,
        Years7 = 4,
        Years10 = 5,
        Years25 = 6,
        Keep = 7,
    }
}
