/*
 * Maps reporter.ResolvedPermissions rows keyed by a SID of up to 184 characters. Each row carries
 * nullable object and parent ids and an access level.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Permissions
{
    [Table("ResolvedPermissions", Schema = "reporter")]
    public class ResolvedPermission
    {
        /// <summary>
        /// As the sole key in this mapping, EF tracks at most one row per SID.
        /// </summary>
        [Key]
        [Column("SID")]
        [StringLength(184)]
        public string Sid { get; set; }
        [Column("ObjectID")]
        public long? ObjectId { get; set; }
        [Column("TechParentId")]
        public long? TechParentId { get; set; }
        [Column("VcdParentId")]
        public long? VcdParentId { get; set; }
        [Column("AccessLevel")]
        public int? AccessLevel { get; set; }
    }
}
