namespace MelneRio.Enums
{
    /// <summary>
    /// Kind of a SureBackup job; the numbers are those of its gRPC contract (MelneRio.Proto.BpSbJobType),
    /// ContentScan comes after them.
    /// </summary>
    public enum BpSbJobType
    {
        Unknown = -1,
        SureBackup = 0,
        SureBackupLite = 1,
        ContentScan = 2,
    }
}
