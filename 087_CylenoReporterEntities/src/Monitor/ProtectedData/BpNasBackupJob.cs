/*
 * Maps monitor.BpNasBackupJob rows: each pairs a job id with an archive repository id, keyed by
 * Uid and BpServerId, and exposes a BpJob and a BpRepositoryBase as navigations.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpNasBackupJob", Schema = "monitor")]
    public class BpNasBackupJob
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        [Column("job_id")]
        public Guid? JobId { get; set; }

        /// <summary>
        /// Nullable, so a job row can exist with no archive repository.
        /// </summary>
        [Column("archive_repository_id")]
        public Guid? ArchiveRepositoryId { get; set; }

        public virtual BpJob BpJob { get; set; }

        public virtual BpRepositoryBase BpRepositoryBase { get; set; }
    }
}
