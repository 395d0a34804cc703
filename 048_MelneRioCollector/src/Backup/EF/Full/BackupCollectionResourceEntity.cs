/*
 * Maps a collection_resource row in backup.model: a named collection entry with filled, fracture,
 * round and remove columns. It references a class, an incremental and a filter resource, and may
 * be tied to a shared ResourceEntity. Its Delete cascades by hand to the referenced resources that
 * are local and leaves shared ones in place.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("collection_resource", Schema = "backup.model")]
    public class BackupCollectionResourceEntity
    {
        public BackupCollectionResourceEntity()
        {
        }

        public bool IsLocal => Resource == null;

        /// <summary>
        /// A referenced resource is deleted only when it is present and IsLocal, meaning it has no
        /// ResourceEntity of its own; a class resource linked to a Resource is kept. Child
        /// deletions are marked before this row, and with save true each may be saved separately
        /// before the final SaveChanges here. TaskResource rows are not touched.
        /// </summary>
        public void Delete<T>(T context, bool save = false) where T : DbContext
        {
            if (ClassResource != null && ClassResource.IsLocal)
            {
                ClassResource.Delete(context, save);
            }
            if (IncrementalResource != null && IncrementalResource.IsLocal)
            {
                IncrementalResource?.Delete(context, save);
            }
            if (FilterResource != null && FilterResource.IsLocal)
            {
                FilterResource?.Delete(context, save);
            }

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

        [Column("name")]
        public string Name { get; set; }

        [Column("filled")]
        public bool Filled { get; set; }

        [Column("fracture")]
        public long? Fracture { get; set; }

        [Column("round")]
        public long? Round { get; set; }

        [Column("remove")]
        public bool? Remove { get; set; }


        public virtual List<BackupTaskResourceEntity> TaskResource { get; set; }

        [ForeignKey("resource_id")]
        public virtual ResourceEntity Resource { get; set; }

        [ForeignKey("class_id")]
        public virtual BackupClassResourceEntity ClassResource { get; set; }

        [ForeignKey("incremental_id")]
        public virtual BackupIncrementalResourceEntity IncrementalResource { get; set; }

        [ForeignKey("filter_id")]
        public virtual BackupFilterResourceEntity FilterResource { get; set; }
    }
}
