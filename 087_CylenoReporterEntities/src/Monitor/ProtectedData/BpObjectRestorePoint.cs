/*
 * Maps monitor.BpObjectRestorePoint rows: one object's entry in a restore point, with creation and
 * completion times, size, platform, consistency and deletion time, keyed by Uid and BpServerId.
 * Each row links to one BpBackupServer and one BpRestorePoint.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpObjectRestorePoint", Schema = "monitor")]
    public class BpObjectRestorePoint
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        [Column("restore_point_uid")]
        public Guid? RestorePointUid { get; set; }

        [Column("source_object_uid")]
        public Guid? SourceObjectUid { get; set; }

        [Column("object_name")]
        public string ObjectName { get; set; }

        /// <summary>
        /// AgentLicense, Algorithm and Platform hold raw integer codes; the code names none of
        /// their values.
        /// </summary>
        [Column("agent_license")]
        public int? AgentLicense { get; set; }

        [Column("algorithm")]
        public int? Algorithm { get; set; }

        /// <summary>
        /// Both UTC time columns use SQL datetime, so sub-millisecond precision is lost and dates
        /// before 1753 cannot be stored.
        /// </summary>
        [Column("creation_time_utc", TypeName = "datetime")]
        public DateTime? CreationTimeUtc { get; set; }

        [Column("is_vapp")]
        public bool? IsVapp { get; set; }

        [Column("id_to_match_job_session")]
        public Guid? IdToMatchJobSession { get; set; }

        /// <summary>
        /// Holds another point's id only; no navigation resolves it.
        /// </summary>
        [Column("original_object_restore_point_id")]
        public Guid? OriginalObjectRestorePointId { get; set; }

        [Column("completion_time_utc", TypeName = "datetime")]
        public DateTime? CompletionTimeUtc { get; set; }

        [Column("original_size")]
        public long? OriginalSize { get; set; }

        [Column("platform")]
        public int? Platform { get; set; }

        [Column("platform_id")]
        public Guid? PlatformId { get; set; }

        [Column("parent_point_id")]
        public Guid? ParentPointId { get; set; }

        /// <summary>
        /// Nullable, so it has three states: true, false and unknown.
        /// </summary>
        [Column("is_consistent")]
        public bool? IsConsistent { get; set; }

        [Column("delete_time", TypeName = "datetime")]
        public DateTime? DeleteTime { get; set; }

        public virtual BpBackupServer BpBackupServer { get; set; }

        public virtual BpRestorePoint BpRestorePoint { get; set; }
    }
}
