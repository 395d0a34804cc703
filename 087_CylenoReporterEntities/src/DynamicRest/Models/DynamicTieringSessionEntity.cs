/*
 * Defines the row shape for [rest].[sp_Vbr_ScaleoutRepositories_TieringSessions], paired with the
 * FullTableName parameter. Every string column declares NVARCHAR(MAX). BackupServerId and
 * BackupServerName are the only non-nullable members, so a NULL in BackupServerId fails
 * materialization.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_Vbr_ScaleoutRepositories_TieringSessions]", ParameterName = "FullTableName")]
    public class DynamicTieringSessionEntity : IDynamicDataSet
    {
        [SqlCreatable]
        public Guid? SessionUid { get; set; }
        [SqlCreatable]
        public int? SessionStatus { get; set; }
        [SqlCreatable]
        public int? SessionType { get; set; }
        [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
        public string? SessionName { get; set; } = default!;
        [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
        public string? TargetExtent { get; set; } = default!;
        [SqlCreatable]
        public Guid? TargetExtentUid { get; set; }
        [SqlCreatable]
        public short? RepositoryType { get; set; }
        /// <summary>
        /// StartTime and EndTime both map to SQL datetime instead of EF Core's datetime2 default.
        /// </summary>
        [SqlCreatable]
        [Column("StartTime", TypeName = "datetime")]
        public DateTime? StartTime { get; set; }
        [SqlCreatable]
        [Column("EndTime", TypeName = "datetime")]
        public DateTime? EndTime { get; set; }
        [SqlCreatable]
        public long? TransferedDataBytes { get; set; }
        [SqlCreatable]
        public long BackupServerId { get; set; }
        [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
        public string BackupServerName { get; set; } = default!;
    }
}
