namespace MelneRio.Enums
{
    /// <summary>
    /// HealthStatus of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmHealthStatus
    {
        Unhealthy = 0,
        Healthy = 1,
    }
}
