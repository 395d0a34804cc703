/*
 * Maps monitor.BpNasBackupPoint rows: one point of a NAS backup with its creation time, size,
 * long-term flag and immutability time, keyed by Uid and BpServerId. Each point belongs to one
 * BpNasBackup and lists its source items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpNasBackupPoint", Schema = "monitor")]
    public class BpNasBackupPoint
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        [Column("backup_id")]
        public Guid? BackupId { get; set; }

        /// <summary>
        /// Stored as SQL datetime. The column names say UTC, but nothing here converts values, so
        /// callers must supply UTC.
        /// </summary>
        [Column("creation_time_utc", TypeName = "datetime")]
        public DateTime? CreationTimeUtc { get; set; }

        [Column("size")]
        public long? Size { get; set; }

        [Column("is_long_term")]
        public bool? IsLongTerm { get; set; }

        [Column("immutable_till_utc", TypeName = "datetime")]
        public DateTime? ImmutableTillUtc { get; set; }

        [Column("original_point_id")]
        public Guid? OriginalPointId { get; set; }

        public virtual BpNasBackup BpNasBackup { get; set; }

        public virtual ICollection<BpNasBackupPointSourceItem> BpNasBackupPointSourceItems { get; set; }
    }
}
