/*
 * Maps reporter.ResolvedPermissionsBuffer with exactly the columns, lengths and SID key of
 * ResolvedPermission, but as a separate table and type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Permissions
{
    [Table("ResolvedPermissionsBuffer", Schema = "reporter")]
    public class ResolvedPermissionsBuffer
    {
        /// <summary>
        /// Keyed by SID alone, so EF tracks at most one buffered row per SID.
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
