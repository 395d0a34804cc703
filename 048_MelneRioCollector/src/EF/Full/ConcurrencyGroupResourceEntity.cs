/*
 * Maps a row of the resource.concurrency.group table in the collector schema: a named group with
 * an integer grade, optionally tied to a resource through resource_id, which can mark itself for
 * deletion in a given context.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("resource.concurrency.group", Schema = "collector")]
    public class ConcurrencyGroupResourceEntity
    {
        public ConcurrencyGroupResourceEntity()
        {
        }

        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual int Id { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("grade")]
        public int Grade { get; set; }

        [ForeignKey("resource_id")]
        public virtual ResourceEntity Resource { get; set; }

        public bool IsLocal
        {
            // A group counts as local when no Resource is loaded or assigned; an unloaded
            // reference also reads as null here.
            get { return Resource == null; }
        }

        public void Delete<T>(T context, bool save = false) where T : DbContext
        {
            // Setting the state attaches the entity if it was untracked, but nothing reaches the
            // database until SaveChanges, which runs here only when save is true.
            context.Entry(this).State = EntityState.Deleted;
            if (save)
                context.SaveChanges();
        }
    }
}
