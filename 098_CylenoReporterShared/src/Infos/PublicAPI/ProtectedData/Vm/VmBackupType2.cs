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
    }
}
