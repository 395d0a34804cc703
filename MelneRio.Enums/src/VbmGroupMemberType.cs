namespace MelneRio.Enums
{
    /// <summary>
    /// GroupMemberType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmGroupMemberType
    {
        Unknown = 0,
        User = 1,
        Group = 2,
    }
}
