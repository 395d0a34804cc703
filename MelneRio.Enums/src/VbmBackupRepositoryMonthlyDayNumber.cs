namespace MelneRio.Enums
{
    /// <summary>
    /// BackupRepositoryMonthlyDayNumber of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmBackupRepositoryMonthlyDayNumber
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
        Last = 4,
    }
}
