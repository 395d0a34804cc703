namespace MelneRio.Enums
{
    /// <summary>
    /// UserType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmUserType
    {
        User = 0,
        Shared = 1,
        Public = 2,
    }
}
