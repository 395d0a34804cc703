/*
 * Maps monitor.BpReplicaRestorePoint rows: a replica point's creation time, job type and parent
 * point, keyed by Uid and BpServerId. Each row links to one backup, one VM and one backup server.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpReplicaRestorePoint", Schema = "monitor")]
    public class BpReplicaRestorePoint
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        [Column("backup_uid")]
        public Guid? BackupUid { get; set; }

        [Column("creation_date_time_utc", TypeName = "datetime")]
        public DateTime? CreationDateTimeUtc { get; set; }

        [Column("vm_uid")]
        public Guid? VmUid { get; set; }

        [Column("job_type")]
        public int? JobType { get; set; }

        /// <summary>
        /// Points to another restore point by id only; no navigation follows it, so a chain of
        /// points must be walked by querying.
        /// </summary>
        [Column("parent_point_id")]
        public Guid? ParentPointId { get; set; }

        public virtual BpBackup BpBackup { get; set; }

        public virtual BpVm BpVm { get; set; }

        public virtual BpBackupServer BpBackupServer { get; set; }
    }
}
