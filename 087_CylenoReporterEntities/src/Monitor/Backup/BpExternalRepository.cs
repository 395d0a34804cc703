/*
 * Maps rows of monitor.BpExternalRepository, a repository in external storage described by its
 * region, its bucket or container, a decryption flag and its used space. A row is keyed by the
 * single Id, and BpServerId is the foreign key to the owning backup server.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup
{
    [Table("BpExternalRepository", Schema = "monitor")]
    public class BpExternalRepository
    {
        [Key]
        [Column("id")]
        public long Id { get; set; }
        [Column("uid")]
        public Guid? Uid { get; set; }
        [Column("bp_server_id")]
        public long? BpServerId { get; set; }
        [Column("decryption_enabled")]
        public bool? DecryptionEnabled { get; set; }
        [Column("region")]
        public string Region { get; set; }
        [Column("region_name")]
        public string RegionName { get; set; }
        [Column("bucket_or_container")]
        public string BucketOrContainer { get; set; }
        /// <summary>
        /// UsedSpace is long?, so large totals fit. Whether the figure is available is stored in
        /// its own flag column.
        /// </summary>
        [Column("used_space")]
        public long? UsedSpace { get; set; }
        [Column("is_used_space_available")]
        public bool? IsUsedSpaceAvailable { get; set; }

        [ForeignKey("BpServerId")]
        public virtual BpBackupServer BpServer { get; set; }

        /// <summary>
        /// Entity and BpRepositoryBase are not virtual, unlike BpServer, so they are filled only
        /// when included or already tracked.
        /// </summary>
        public Entity Entity { get; set; }
        public BpRepositoryBase BpRepositoryBase { get; set; }
    }
}
