/*
 * Maps one argument_resource row in the backup.model schema: a named, typed argument with in, out
 * and array flags. It is tied to its method resource through method_id and can mark itself for
 * deletion.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("argument_resource", Schema = "backup.model")]
    public class BackupArgumentResourceEntity
    {
        [Column("meta")]
        public EMeta? Meta { get; set; } = EMeta.None;

        public BackupArgumentResourceEntity()
        {
        }

        /// <summary>
        /// Marks only this row as Deleted in the given context. Nothing reaches the database until
        /// SaveChanges runs, either here when save is true or later by the caller.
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

        [Column("name")]
        public string Name { get; set; }

        [Column("type")]
        public EMemberType Type { get; set; }

        [Column("in")]
        public bool IsIn { get; set; }

        [Column("out")]
        public bool IsOut { get; set; }

        [Column("array")]
        public bool IsArray { get; set; }

        [ForeignKey("method_id")]
        public virtual BackupMethodResourceEntity MethodResource { get; set; }
    }
}
