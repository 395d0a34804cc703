namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// The root object of a backup task container (TaskContainerBackup.RootType, an int column); the
    /// values are those the reporter's tasks tables store (014 BackupRootType).
    /// </summary>
    public enum ContainerBackupRootType
    {
        EnterpriseManager = 0,
        BackupServer = 1,
        Vbm = 2
    }
}
