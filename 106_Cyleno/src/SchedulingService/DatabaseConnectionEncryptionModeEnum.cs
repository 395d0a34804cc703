namespace SchedulingService
{
    /// <summary>
    /// The values of the common setting DatabaseConnectionEncryptionMode (an int), as 066 reads them:
    /// the login alone is encrypted, all data is, or all data is with the strict (TDS 8) mode.
    /// </summary>
    public enum DatabaseConnectionEncryptionModeEnum
    {
        ConnectionOnly = 0,
        DataTransferring = 1,
        DataTransferringStrict = 2
    }
}
