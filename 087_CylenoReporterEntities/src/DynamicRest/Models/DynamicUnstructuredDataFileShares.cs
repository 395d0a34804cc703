/*
 * Defines the row shape for [rest].[sp_Vbr_unstructuredData_fileShares], paired with the
 * FullTableName parameter. FileShareUidInVbr and BackupServerId both carry [Key], so together they
 * form the key properties of this entity.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;
namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_Vbr_unstructuredData_fileShares]", ParameterName = "FullTableName")]
    public class DynamicUnstructuredDataFileShares: IDynamicDataSet
    {
        [SqlCreatable]
        [Key]
        public Guid FileShareUidInVbr { get; set; }
        [SqlCreatable]
        [Key]
        public long BackupServerId { get; set; }
        [SqlCreatable]
        public string Name { get; set; } = default!;
        [SqlCreatable]
        public string BackupServerName { get; set; } = default!;
        [SqlCreatable]
        public int? Type { get; set; }
        [SqlCreatable]
        public Guid? JobId { get; set; }
        [SqlCreatable]
        public string? JobName { get; set; }
        /// <summary>
        /// Mapped to SQL datetime rather than EF Core's datetime2 default.
        /// </summary>
        [SqlCreatable]
        [Column("LastProtectedDate", TypeName = "datetime")]
        public DateTime? LastProtectedDate { get; set; }
    }
}
