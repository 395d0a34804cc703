namespace MelneRio.Enums
{
    /// <summary>
    /// UserLocationType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmUserLocationType
    {
        OnPremises = 0,
        Cloud = 1,
        Hybrid = 2,
    }
}
