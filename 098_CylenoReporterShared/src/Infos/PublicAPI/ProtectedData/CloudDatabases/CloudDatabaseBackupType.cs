namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudDatabases
{
    /// <summary>
    /// The values match CloudVmBackupType.
    /// </summary>
    public enum CloudDatabaseBackupType
    {
        Unknown = 0,
        CloudSnapshot = 1,
        CloudBackup = 2,
        CloudReplica = 3,
        CloudArchive = 4,
        /// <summary>
        /// Other spellings of the members above that 096's managers use (aliases).
        /// </summary>
        Snapshot = CloudSnapshot,
        Backup = CloudBackup,
        Replica = CloudReplica,
        Archive = CloudArchive,
    }
}
