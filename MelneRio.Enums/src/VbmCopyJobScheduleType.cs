namespace MelneRio.Enums
{
    /// <summary>
    /// CopyJobScheduleType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmCopyJobScheduleType
    {
        Immediate = 0,
        Periodically = 1,
        DailyAtTime = 2,
    }
}
