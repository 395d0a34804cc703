namespace MelneRio.Enums
{
    /// <summary>
    /// Health of a data collection host, as the monitor's settings contract numbers it.
    /// </summary>
    public enum DataCollectionHostStatus
    {
        Unknown = 0,
        Healthy = 1,
        Unhealthy = 2,
        Processing = 3,
        Deleting = 4,
    }
}
