/*
 * Maps monitor.BpNasBackup rows, each holding a backup id and a file system item id, keyed by Uid
 * and BpServerId. From each row the model reaches the item, the backup and the backup points. It
 * also reaches at most one short-term and one long-term backup record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpNasBackup", Schema = "monitor")]
    public class BpNasBackup
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        [Column("backup_id")]
        public Guid? BackupId { get; set; }

        [Column("file_system_item_id")]
        public Guid? FileSystemItemId { get; set; }

        /// <summary>
        /// Both single references are nullable in effect, since the id columns beside them allow
        /// NULL.
        /// </summary>
        public virtual BpFileSystemItem BpFileSystemItem { get; set; }

        public virtual BpBackup BpBackup { get; set; }

        public virtual ICollection<BpNasBackupPoint> BpNasBackupPoints { get; set; }

        public virtual BpNasShortTermBackup BpNasShortTermBackup { get; set; }

        public virtual BpNasLongTermBackup BpNasLongTermBackup { get; set; }
    }
}
