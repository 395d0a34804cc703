using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.Backup.EF.Full;

namespace MelneRio.Collector.EF.Full
{
    [Table("resource", Schema = "collector")]
    public class ResourceEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("body")]
        public string Body { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("uid")]
        public Guid Uid { get; set; }

        /// <summary>
        /// Nullable: a resource may be stored without a version.
        /// </summary>
        [Column("version")]
        public int? Version { get; set; }

        /// <summary>
        /// Each is the one-to-one end of a Resource navigation on the backup or concurrency-group
        /// side; no key to any of them is declared on this row.
        /// </summary>
        [InverseProperty("Resource")]
        public virtual BackupClassResourceEntity BackupClassResource { get; set; }
        [InverseProperty("Resource")]
        public virtual BackupCollectionResourceEntity BackupCollectionResource { get; set; }
        [InverseProperty("Resource")]
        public virtual BackupFilterResourceEntity BackupFilterResource { get; set; }
        [InverseProperty("Resource")]
        public virtual BackupIncrementalResourceEntity BackupIncrementalResource { get; set; }
        [InverseProperty("Resource")]
        public virtual BackupTaskResourceEntity BackupTaskResource { get; set; }
        [InverseProperty("Resource")]
        public virtual ConcurrencyGroupResourceEntity ConcurrencyGroupResource { get; set; }
    }
}
