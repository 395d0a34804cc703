/*
 * Defines the row shape for the result of the [rest].[sp_ProtectedData_VirtualMachines_Backups]
 * procedure, which the attribute pairs with the FullTableName parameter. Every property carries
 * [SqlCreatable] without a SqlDataType, and nullable types mark the columns that may hold NULL.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;

namespace Cyleno.Reporter.Entities.DynamicRest.Models
{
    [RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_ProtectedData_VirtualMachines_Backups]", ParameterName = "FullTableName")]
    public class DynamicProtectedVmBackupEntity : IDynamicDataSet
    {
        /// <summary>
        /// BackupUid, BackupServerId and RepositoryId are non-nullable value types, so a NULL in
        /// those columns makes EF materialization throw.
        /// </summary>
        [SqlCreatable]
        public Guid BackupUid { get; set; }
        [SqlCreatable]
        public Guid? VmUidInVbr { get; set; }
        [SqlCreatable]
        public Guid? JobUid { get; set; }
        [SqlCreatable]
        public string? JobName { get; set; }
        [SqlCreatable]
        public int? JobType { get; set; }
        [SqlCreatable]
        public long? TotalRestorePointSizeBytes { get; set; }
        [SqlCreatable]
        public long? LatestRestorePointSizeBytes { get; set; }
        [SqlCreatable]
        public int? RestorePoints { get; set; }
        /// <summary>
        /// TypeName pins this column to SQL datetime instead of EF Core's default datetime2 mapping
        /// for DateTime.
        /// </summary>
        [SqlCreatable]
        [Column("LastProtectedDate", TypeName = "datetime")]
        public DateTime? LastProtectedDate { get; set; }
        [SqlCreatable]
        public long BackupServerId { get; set; }
        /// <summary>
        /// default! only silences the nullable warning; the value stays null until it is set.
        /// </summary>
        [SqlCreatable]
        public string BackupServerName { get; set; } = default!;
        [SqlCreatable]
        public string? RepositoryName { get; set; }
        [SqlCreatable]
        public short? RepositoryType { get; set; }
        [SqlCreatable]
        public long RepositoryId { get; set; }
        [SqlCreatable]
        public Guid? RepositoryUidInVbr { get; set; }
        [SqlCreatable]
        public long? TotalUniqueRestorePointSizeBytes { get; set; }
        [SqlCreatable]
        public int? UniqueRestorePoints { get; set; }
        [SqlCreatable]
        public int? PlatformSign { get; set; }
    }
}
