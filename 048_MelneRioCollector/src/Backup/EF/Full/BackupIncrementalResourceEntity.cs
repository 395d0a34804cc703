using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("incremental_resource", Schema = "backup.model")]
    public class BackupIncrementalResourceEntity
    {
        /// <summary>
        /// An incremental with no owning resource is local, and only then is it deleted with its collection resource.
        /// </summary>
        public bool IsLocal => Resource == null;

        /// <summary>
        /// Only this row is marked deleted; loaded CollectionResources are not touched here.
        /// Leaving save false lets callers batch several deletes into one SaveChanges.
        /// </summary>
        public void Delete<T>(T context, bool save = false) where T : DbContext
        {
            context.Entry(this).State = EntityState.Deleted;
            if (save)
            {
                context.SaveChanges();
            }
        }

        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("accumulated")]
        public int Accumulated { get; set; }

        [Column("increment")]
        public string Increment { get; set; }

        [Column("initial")]
        public string Initial { get; set; }

        [Column("operative")]
        public int Operative { get; set; }

        /// <summary>
        /// IsLocal reads this reference: an incremental without a resource counts as local.
        /// </summary>
        [ForeignKey("resource_id")]
        [InverseProperty("BackupIncrementalResource")]
        public virtual ResourceEntity Resource { get; set; }

        [InverseProperty("IncrementalResource")]
        public virtual List<BackupCollectionResourceEntity> CollectionResources { get; set; }
    }
}
