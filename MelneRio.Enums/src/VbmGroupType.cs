namespace MelneRio.Enums
{
    /// <summary>
    /// GroupType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmGroupType
    {
        O365 = 0,
        Security = 1,
        Distribution = 2,
        DynamicDistribution = 3,
    }
}
