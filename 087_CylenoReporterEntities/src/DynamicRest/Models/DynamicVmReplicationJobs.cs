/*
 * Defines the row shape for [rest].[sp_Vbr_Jobs_vmReplicationJobs], paired with the FullTableName
 * parameter. Its columns match the backup-job shape, except that Platform and PlatformId map to
 * the lowercase "platform" and "platform_id" columns.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_Vbr_Jobs_vmReplicationJobs]", ParameterName = "FullTableName")]
    public class DynamicVmReplicationJobs : IDynamicDataSet
    {
        [SqlCreatable]
        public Guid VmReplicationJobUid { get; set; }
        [SqlCreatable]
        public long BackupServerId { get; set; }
        [SqlCreatable]
        [Column("platform")]
        public int? Platform { get; set; }
        [SqlCreatable]
        [Column("platform_id")]
        public Guid? PlatformId { get; set; }
        /// <summary>
        /// Mapped to SQL datetime rather than EF Core's datetime2 default.
        /// </summary>
        [SqlCreatable]
        [Column("LastRun", TypeName = "datetime")]
        public DateTime? LastRun { get; set; }
        [SqlCreatable]
        public int? AvgDurationSec { get; set; }
        [SqlCreatable]
        public int? LastRunDurationSec { get; set; }
        [SqlCreatable]
        public string Description { get; set; } = default!;
        [SqlCreatable]
        public string Name { get; set; } = default!;
        [SqlCreatable]
        public int? Status { get; set; }
        [SqlCreatable]
        public string? Failures { get; set; }
        [SqlCreatable]
        public string? RawFailures { get; set; }
        [SqlCreatable]
        public string? RawWarnings { get; set; }
        [SqlCreatable]
        public long? LastTransferredDataBytes { get; set; }
    }
}
