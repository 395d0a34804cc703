/*
 * Maps a collection row in backup.model tied to a CollectionEntity, with optional incremental and
 * filter settings and a list of relatives. Its three methods return delegates that read, add and
 * delete relatives against a passed-in context. The delegates use only their arguments, not this
 * instance's fields.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.EF.Full;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("collection", Schema = "backup.model")]
    public class BackupCollectionEntity : ICollectionWithRelativesEntity<BackupRelativeEntity>
    {
        public BackupCollectionEntity()
        {
        }

        public GetRelativeEntitiesDelegate<BackupRelativeEntity> GetRelativeEntities()
        {
            // Eager-loads Relatives and returns them for the collection with the given id. First
            // throws InvalidOperationException when no such collection exists.
            return (ctx, collectionId) => ctx.BackupCollection.Include(backupCollectionEntity => backupCollectionEntity.Relatives).First(col => col.Id == collectionId).Relatives;
        }

        public AddRelativeEntityDelegate AddRelativeEntity()
        {
            return (ctx, collectionId, entityKey) =>
            {
                var e = ctx.BackupCollection.Include(x => x.Relatives)
                    .First(col => col.Id == collectionId);
                var relative = new BackupRelativeEntity() { Collection = e, Key = entityKey };
                e.Relatives.Add(relative);
                ctx.BackupRelative.Add(relative);
                ctx.SaveChanges();
                // The Id is read after SaveChanges, so the caller gets the identity value the
                // database generated.
                return relative.Id;
            };
        }

        public DeleteRelativeEntityDelegate DeleteRelativeEntity()
        {
            return (ctx, entityId) =>
            {
                // First throws if no relative has this id; otherwise the row is marked Deleted and
                // saved at once.
                var e = ctx.BackupRelative.First(it => it.Id == entityId);
                ctx.Entry(e).State = EntityState.Deleted;
                ctx.SaveChanges();
            };
        }

        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [ForeignKey("collection_id")]
        public virtual CollectionEntity Collection { get; set; }

        public virtual BackupIncrementalEntity Incremental { get; set; }

        public virtual BackupFilterEntity Filter { get; set; }

        public virtual List<BackupRelativeEntity> Relatives { get; set; }
    }
}
