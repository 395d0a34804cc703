/*
 * Maps rows of monitor.RestCloudBackupPoliciesView. Each row gives a cloud backup policy, the VM
 * it covers if any, and the status code and date of its latest snapshot, backup, replication and
 * archive runs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("RestCloudBackupPoliciesView", Schema = "monitor")]
    public class RestCloudBackupPolicies
    {
        [Column("PolicyUid")]
        public Guid PolicyUid { get; set; }

        [Column("JobName")]
        public string JobName { get; set; }

        [Column("VmUid")]
        public Guid? VmUid { get; set; }

        [Column("VmName")]
        public string VmName { get; set; }

        /// <summary>
        /// State and the four Last...Status codes are non-nullable ints, so a NULL in any of those
        /// columns fails when the row is read.
        /// </summary>
        [Column("State")]
        public int State { get; set; }

        [Column("BackupServerId")]
        public long BackupServerId { get; set; }

        /// <summary>
        /// Platform is a string here, whereas ProtectedVm stores platform as an int.
        /// </summary>
        [Column("Platform")]
        public string Platform { get; set; }

        [Column("LastSnapshotStatus")]
        public int LastSnapshotStatus { get; set; }

        [Column("LastBackupStatus")]
        public int LastBackupStatus { get; set; }

        [Column("LastReplicationStatus")]
        public int LastReplicationStatus { get; set; }

        [Column("LastArchiveStatus")]
        public int LastArchiveStatus { get; set; }

        /// <summary>
        /// Each Last...Date is nullable, so a policy that has never run that step keeps a null date
        /// beside its status code.
        /// </summary>
        [Column("LastSnapshotDate")]
        public DateTime? LastSnapshotDate { get; set; }

        [Column("LastBackupDate")]
        public DateTime? LastBackupDate { get; set; }

        [Column("LastReplicationDate")]
        public DateTime? LastReplicationDate { get; set; }

        [Column("LastArchiveDate")]
        public DateTime? LastArchiveDate { get; set; }

        [Column("LicenseBehaviour")]
        public int? LicenseBehaviour { get; set; }

        /// <summary>
        /// HasVm is an int, not a bool, so callers test it against a number, for example HasVm ==
        /// 1.
        /// </summary>
        [Column("HasVm")]
        public int HasVm { get; set; }
    }
}
