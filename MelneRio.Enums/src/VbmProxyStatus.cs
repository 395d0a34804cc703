namespace MelneRio.Enums
{
    /// <summary>
    /// ProxyStatus of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// OnLine (read by VbmProxy) is the same value as Online (set by the converters).
    /// </summary>
    public enum VbmProxyStatus
    {
        Online = 0,
        Offline = 1,
        OnLine = Online,
    }
}
