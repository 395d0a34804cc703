namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudVm
{
    /// <summary>
    /// CloudVmBackupType2 keeps values 0 to 4 and adds 5 and 6.
    /// </summary>
    public enum CloudVmBackupType
    {
        Unknown = 0,
        CloudSnapshot = 1,
        CloudBackup = 2,
        CloudReplica = 3,
        CloudArchive = 4,
        /// <summary>
        /// A member that 096's managers name and no file declares: its stored number is unknown, so it takes the
        /// next free number.
        /// </summary>
        BackupCopy = 5,
    }
}
