using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("task_resource", Schema = "backup.model")]
    public class BackupTaskResourceEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [ForeignKey("resource_id")]
        [InverseProperty("BackupTaskResource")]
        public virtual ResourceEntity Resource { get; set; }

        /// <summary>
        /// Unlike the incremental resource's list, this list carries no InverseProperty attribute.
        /// </summary>
        public virtual List<BackupCollectionResourceEntity> CollectionResources { get; set; }
    }
}
