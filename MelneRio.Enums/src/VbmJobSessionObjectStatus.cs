namespace MelneRio.Enums
{
    /// <summary>
    /// JobSessionObjectStatus of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmJobSessionObjectStatus
    {
        Success = 0,
        Warning = 1,
        Failed = 2,
    }
}
