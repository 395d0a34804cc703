using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("member_resource", Schema = "backup.model")]
    public class BackupMemberResourceEntity
    {
        /// <summary>
        /// The associator and referer rows point at the member without a cascade (NoAction in the migrations), so
        /// loaded ones are deleted with it; its other dependents cascade.
        /// </summary>
        public void Delete<T>(T context, bool save = false) where T : DbContext
        {
            // Only related rows that are already loaded get marked here, so an unloaded associator
            // or referer is not deleted by this call.
            if (Associator != null)
            {
                context.Entry(Associator).State = EntityState.Deleted;
            }
            if (Referer != null)
            {
                context.Entry(Referer).State = EntityState.Deleted;
            }

            context.Entry(this).State = EntityState.Deleted;
            // Leaving save false lets callers batch this with other deletes into one SaveChanges.
            if (save)
            {
                context.SaveChanges();
            }
        }

        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("array")]
        public bool Array { get; set; }

        [Column("key")]
        public bool Key { get; set; }

        /// <summary>
        /// Meta may be null; Source and Type are always stored.
        /// </summary>
        [Column("meta")]
        public EMeta? Meta { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("param")]
        public string Param { get; set; }

        [Column("source")]
        public ESource Source { get; set; }

        [Column("type")]
        public EMemberType Type { get; set; }

        [ForeignKey("class_id")]
        [InverseProperty("MemberResources")]
        public virtual BackupClassResourceEntity ClassResource { get; set; }

        /// <summary>
        /// Each of these five is a single row per member, keyed by member_id on the dependent
        /// table.
        /// </summary>
        [InverseProperty("MemberResource")]
        public virtual BackupAssociatorResourceEntity Associator { get; set; }
        [InverseProperty("MemberResource")]
        public virtual BackupMethodResourceEntity Method { get; set; }
        [InverseProperty("MemberResource")]
        public virtual BackupPredicateResourceEntity Predicate { get; set; }
        [InverseProperty("MemberResource")]
        public virtual BackupReferenceResourceEntity Reference { get; set; }
        [InverseProperty("MemberResource")]
        public virtual BackupRefererResourceEntity Referer { get; set; }
    }
}
