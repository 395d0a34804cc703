namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm
{
    /// <summary>
    /// The numbers are contiguous here. VmBackupType2 uses different, spread-out values for the
    /// same kinds, so a cast between the two does not line up.
    /// </summary>
    public enum VmBackupType
    {
        Unknown = 0,
        VMBackup = 1,
        Replication = 2,
        BackupCopyPeriodic = 3,
        BackupCopyImmediate = 4,
        NutanixAhvBackup = 5,
        CDPPolicy = 6,
        /// <summary>
        /// Members that 096's protected VM manager names and no file declares: their stored numbers are unknown,
        /// so they take the next free numbers.
        /// </summary>
        Agent = 7,
        VmBackupCopy = 8,
        VmBackupTape = 9,
        ReverseIncremental = 10,
        VmBackupApplianceBackup = 11,
    }
}
