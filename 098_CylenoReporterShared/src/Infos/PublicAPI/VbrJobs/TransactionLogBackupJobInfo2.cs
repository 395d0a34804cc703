namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    /// <summary>
    /// Published in the schema as TransactionLogBackupJobInfo. It differs from that class only by
    /// adding Details.
    /// </summary>
    [CustomSwaggerSchema(Name = "TransactionLogBackupJobInfo")]
    public class TransactionLogBackupJobInfo2
    {
        public Guid TransactionJobUid { get; set; }

        /// <summary>
        /// Job name.
        /// </summary>
        public string? Name { get; set; }

        public TransactionLogBackupJobType Type { get; set; }

        public BackupJobStatus Status { get; set; }

        /// <summary>
        /// Null when no details are supplied.
        /// </summary>
        public IEnumerable<string>? Details { get; set; }

        public long BackupServerId { get; set; }

        /// <summary>
        /// Has no default value, so it is null when not supplied despite the non-nullable
        /// declaration.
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
