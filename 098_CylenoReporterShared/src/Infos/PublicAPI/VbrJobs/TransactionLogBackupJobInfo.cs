namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    /// <summary>
    /// The only job model here that carries the backup server name and a nested parent job.
    /// </summary>
    public class TransactionLogBackupJobInfo
    {
        public Guid TransactionJobUid { get; set; }

        /// <summary>
        /// Job name.
        /// </summary>        
        public string? Name { get; set; }
        
        public TransactionLogBackupJobType Type { get; set; }
        
        public BackupJobStatus Status { get; set; }

        public long BackupServerId { get; set; }

        /// <summary>
        /// Declared as a non-nullable string with no default. It stays null when the source leaves
        /// it out.
        /// </summary>
        public string BackupServerName { get; set; }

        /// <summary>
        /// Started on.
        /// </summary>
        public DateTime? LastRun { get; set; }
        
        /// <summary>
        /// Stored on disk as part of incremental backup (full backup excluded) (bytes).
        /// </summary>
        public long? LastTransferredDataBytes { get; set; }

        /// <summary>
        /// Information about transaction log backup job's parent
        /// </summary>
        public TransactionLogBackupParentJob ParentJob { get; set; }
    }
}
