/*
 * Maps monitor.BpNasShortTermBackup rows: the size figures of one NAS backup's short-term record
 * in a repository, keyed by Uid and BpServerId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpNasShortTermBackup", Schema = "monitor")]
    public class BpNasShortTermBackup
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        /// <summary>
        /// Id is an ordinary nullable column, not part of the key, so it need not be unique.
        /// </summary>
        [Column("id")]
        public Guid? Id { get; set; }

        [Column("nas_backup_id")]
        public Guid? NasBackupId { get; set; }

        [Column("repository_id")]
        public Guid? RepositoryId { get; set; }

        /// <summary>
        /// Each size is nullable and read on its own, so when totals are computed, a null is not a
        /// zero.
        /// </summary>
        [Column("data_size")]
        public long? DataSize { get; set; }

        [Column("meta_size")]
        public long? MetaSize { get; set; }

        [Column("backup_size")]
        public long? BackupSize { get; set; }

        public virtual BpNasBackup BpNasBackup { get; set; }

        public virtual BpRepositoryBase BpRepositoryBase { get; set; }
    }
}
