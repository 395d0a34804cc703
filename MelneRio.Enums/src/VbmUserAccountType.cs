namespace MelneRio.Enums
{
    /// <summary>
    /// UserAccountType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmUserAccountType
    {
        User = 0,
        SharedMailbox = 1,
        PublicMailbox = 2,
    }
}
