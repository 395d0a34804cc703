/*
 * Maps a class_resource row in backup.model: a named, versioned class description with a Guid, a
 * table and flag columns. It owns a list of member resources and may be tied to a shared
 * ResourceEntity. Deleting it removes the member resources first and then this row.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("class_resource", Schema = "backup.model")]
    public class BackupClassResourceEntity
    {
        public BackupClassResourceEntity()
        {
        }

        /// <summary>
        /// True when no ResourceEntity is linked; BackupCollectionResourceEntity.Delete uses this
        /// to decide whether the class resource is removed along with it.
        /// </summary>
        public bool IsLocal => Resource == null;

        /// <summary>
        /// Requires MemberResources to be non-null. ToList takes a snapshot of the list before each
        /// member's own Delete runs, and each member receives the same save flag. With save true,
        /// this method then calls SaveChanges once more for this row.
        /// </summary>
        public void Delete<T>(T context, bool save = false) where T : DbContext
        {
            this.MemberResources.ToList().ForEach(entity => entity.Delete(context, save));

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

        [Column("uid")]
        public Guid Uid { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("table")]
        public string Table { get; set; }

        [Column("version")]
        public string Version { get; set; }

        [Column("singleton")]
        public bool Singleton { get; set; }

        [Column("namespace")]
        public string Namespace { get; set; }

        [Column("tombstone")]
        public bool Tombstone { get; set; }

        [Column("related")]
        public string Related { get; set; }

        [Column("update")]
        public bool Update { get; set; }

        [Column("countable")]
        public bool Countable { get; set; }

        [Column("bounded")]
        public bool Bounded { get; set; }

        public virtual List<BackupCollectionResourceEntity> CollectionResources { get; set; }
        [ForeignKey("resource_id")]
        public virtual ResourceEntity Resource { get; set; }
        public virtual List<BackupMemberResourceEntity> MemberResources { get; set; }
    }
}
