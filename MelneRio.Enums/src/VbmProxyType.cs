namespace MelneRio.Enums
{
    /// <summary>
    /// ProxyType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmProxyType
    {
        Local = 0,
        Domain = 1,
        Workgroup = 2,
    }
}
