/*
 * Maps rows of monitor.BpExtendableRepository, which hold a repository's archive settings. These
 * cover the policy, encryption of archived data, retention days and enable flag, archive window,
 * and whether new backup files are copied. A row is keyed by Uid and BpServerId, and RepositoryUid
 * names the repository, which is reached through BpRepository.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup
{
    [Table("BpExtendableRepository", Schema = "monitor")]
    public class BpExtendableRepository
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }
        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }
        [Column("repository_uid")]
        public Guid? RepositoryUid { get; set; }
        [Column("policy")]
        public int? Policy { get; set; }
        [Column("encrypt_archived_data")]
        public bool? EncryptArchivedData { get; set; }
        /// <summary>
        /// The retention day count and its enable flag are separate nullable columns, so each can
        /// be null apart from the other.
        /// </summary>
        [Column("archive_retention_days")]
        public int? ArchiveRetentionDays { get; set; }
        [Column("archive_window")]
        public int? ArchiveWindow { get; set; }
        [Column("copy_new_backup_files")]
        public bool? CopyNewBackupFiles { get; set; }
        [Column("is_archive_retention_enabled")]
        public bool? IsArchiveRetentionEnabled { get; set; }

        /// <summary>
        /// Virtual, so the repository can be lazy-loaded by a proxy.
        /// </summary>
        public virtual BpRepository BpRepository { get; set; }
    }

}
