namespace MelneRio.Enums
{
    /// <summary>
    /// ProxyMaintenanceModeState of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmProxyMaintenanceModeState
    {
        Disabled = 0,
        Enabling = 1,
        Enabled = 2,
    }
}
