namespace MelneRio.Enums
{
    /// <summary>
    /// JobFrequencyType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmJobFrequencyType
    {
        Periodically = 0,
        Daily = 1,
        ManualOnly = 2,
    }
}
