/*
 * Maps a filter_resource row in backup.model that holds a filter type and an explicit string. It
 * can be shared by several collection resources and may be tied to a ResourceEntity.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("filter_resource", Schema = "backup.model")]
    public class BackupFilterResourceEntity
    {
        public BackupFilterResourceEntity()
        {
        }

        /// <summary>
        /// A filter with no Resource counts as local and is deleted together with a collection
        /// resource that references it.
        /// </summary>
        public bool IsLocal => Resource == null;

        /// <summary>
        /// Marks only this row; nothing cascades to CollectionResources.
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

        [Column("type")]
        public EFilterType Type { get; set; }

        [Column("explicit")]
        public string Explicit { get; set; }

        public virtual List<BackupCollectionResourceEntity> CollectionResources { get; set; }

        [ForeignKey("resource_id")]
        public virtual ResourceEntity Resource { get; set; }
    }
}
