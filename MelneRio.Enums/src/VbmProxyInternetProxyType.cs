namespace MelneRio.Enums
{
    /// <summary>
    /// ProxyInternetProxyType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmProxyInternetProxyType
    {
        FromManagementServer = 0,
        Custom = 1,
    }
}
