namespace MelneRio.Enums
{
    /// <summary>
    /// ProxyThrottlingUnit of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmProxyThrottlingUnit
    {
        Mbps = 0,
        MBs = 1,
        KBs = 2,
    }
}
