namespace MelneRio.Enums
{
    /// <summary>
    /// JobDailyType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmJobDailyType
    {
        EveryDay = 0,
        Workdays = 1,
        Weekends = 2,
        Monday = 3,
        Tuesday = 4,
        Wednesday = 5,
        Thursday = 6,
        Friday = 7,
        Saturday = 8,
        Sunday = 9,
    }
}
