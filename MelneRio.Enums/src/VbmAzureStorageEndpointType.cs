namespace MelneRio.Enums
{
    /// <summary>
    /// AzureStorageEndpointType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmAzureStorageEndpointType
    {
        Global = 0,
        Germany = 1,
        China = 2,
        Government = 3,
    }
}
