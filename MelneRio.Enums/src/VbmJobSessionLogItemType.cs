namespace MelneRio.Enums
{
    /// <summary>
    /// JobSessionLogItemType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmJobSessionLogItemType
    {
        Running = 0,
        Warning = 1,
        Error = 2,
        Success = 3,
        Stop = 4,
    }
}
