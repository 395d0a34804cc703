/*
 * Defines the row shape for [rest].[sp_Vbr_Jobs_vmCopyJobs], paired with the FullTableName
 * parameter. It has the same columns as the backup-job shape but no Platform or PlatformId. Every
 * property carries [SqlCreatable] without a type override.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_Vbr_Jobs_vmCopyJobs]", ParameterName = "FullTableName")]
    public class DynamicVmCopyJobEntity : IDynamicDataSet
    {
        [SqlCreatable]
        public Guid VmCopyJobUid { get; set; }
        [SqlCreatable]
        public long BackupServerId { get; set; }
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
        /// <summary>
        /// default! silences the nullable warning; the string stays null until it is set.
        /// </summary>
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
