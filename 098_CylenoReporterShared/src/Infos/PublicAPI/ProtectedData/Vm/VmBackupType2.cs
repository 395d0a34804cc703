namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm
{
    /// <summary>
    /// Published as VmBackupType. The values are not ordered by number, and KvmBackup is -1.
    /// </summary>
    [CustomSwaggerSchema(Name = "VmBackupType")]
    public enum VmBackupType2
    {
        Unknown = 0,
        VMBackup = 1,
        Replication = 2,
        /// <summary>
        /// KvmBackup is negative while Unknown is 0.
        /// </summary>
        KvmBackup = -1,
        BackupToTape = 6,
        BackupCopyPeriodic = 8,
        ProxmoxVeBackup = 18,
        BackupCopyImmediateWorker = 16,
        BackupCopyImmediate = 17,
        NutanixAhvBackup = 22,
        BackupCopyImmediateParentWorker = 24,
        CDPPolicy = 28,
        /// <summary>
        /// Members that 096's type mapping names and no file declares: their stored numbers are unknown, so they
        /// take the next free numbers.
        /// </summary>
        Other = 29,
        SnapshotHierarchy = 30,
        AzureSnapshotHierarchy = 31,
        AzureHierarchy = 32,
    }
}
