/*
 * Maps a resource.associator row in the collector.backup schema that links two member resources,
 * one as the member and one as its associator. The row can mark itself for deletion.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("resource.associator", Schema = "collector.backup")]
    public class BackupAssociatorResourceEntity
    {
        /// <summary>
        /// Holds the raw key that the AssociatorMemberResource navigation below is bound to through
        /// its ForeignKey attribute.
        /// </summary>
        public int associator_member_id { get; set; }
        
        public BackupAssociatorResourceEntity()
        {
        }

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

        [ForeignKey("member_id")]
        public virtual BackupMemberResourceEntity MemberResource { get; set; }

        [ForeignKey("associator_member_id")]
        public virtual BackupMemberResourceEntity AssociatorMemberResource { get; set; }
    }
}
