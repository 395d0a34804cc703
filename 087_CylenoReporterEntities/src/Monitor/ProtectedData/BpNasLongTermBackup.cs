/*
 * Maps monitor.BpNasLongTermBackup rows: the size figures of one NAS backup's long-term record in
 * a repository. Rows are keyed by Uid and BpServerId rather than by the separate nullable Id
 * column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpNasLongTermBackup", Schema = "monitor")]
    public class BpNasLongTermBackup
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        [Column("id")]
        public Guid? Id { get; set; }

        [Column("nas_backup_id")]
        public Guid? NasBackupId { get; set; }

        [Column("repository_id")]
        public Guid? RepositoryId { get; set; }

        /// <summary>
        /// Each size is nullable and read independently, so when summing, a null is not a zero.
        /// </summary>
        [Column("data_size")]
        public long? DataSize { get; set; }

        [Column("meta_size")]
        public long? MetaSize { get; set; }

        [Column("backup_size")]
        public long? BackupSize { get; set; }

        /// <summary>
        /// Named NasBackup here, while the short-term class names the same type BpNasBackup.
        /// </summary>
        public virtual BpNasBackup NasBackup { get; set; }

        public virtual BpRepositoryBase BpRepositoryBase { get; set; }
    }
}
