namespace MelneRio.Enums
{
    /// <summary>
    /// ProxyOperatingSystem of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmProxyOperatingSystem
    {
        Windows = 0,
        Linux = 1,
    }
}
