namespace MelneRio.Enums
{
    /// <summary>
    /// BackupRepositoryDayOfWeek of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmBackupRepositoryDayOfWeek
    {
        Sunday = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6,
    }
}
