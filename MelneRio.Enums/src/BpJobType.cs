namespace MelneRio.Enums
{
    /// <summary>
    /// Kind of a backup server job, as the remedy service picks the cmdlet to enable it. The gRPC contract's
    /// BpJobType (MelneRio.Proto) has none of these names, so the numbers are this enum's own.
    /// </summary>
    public enum BpJobType
    {
        Unknown = 0,
        Tape = 1,
        FileToTape = 2,
        DatabaseBackupArchiveLog = 3,
        PluginBackup = 4,
    }
}
