namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    /// <summary>
    /// Nested in both transaction log job models, so a change here alters both API shapes.
    /// ParentJobUid becomes Guid.Empty when absent.
    /// </summary>
    public class TransactionLogBackupParentJob
    {
        /// <summary>
        /// Uid of job that is defined as parent for Transaction log backup job.
        /// </summary>
        public Guid ParentJobUid { get; set; }
        /// <summary>
        /// Name of job that is defined as parent for Transaction log backup job.
        /// </summary>
        public string? ParentJobName { get; set; }
        /// <summary>
        /// Type of job that is defined as parent for Transaction log backup job.
        /// </summary>
        public TransactionLogBackupParentJobType ParentJobType { get; set; }
    }
}
