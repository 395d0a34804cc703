/*
 * Holds one public cloud file share entry as a flat IDynamicDataSet class. It is tied to the
 * stored procedure [rest].[sp_ProtectedData_PublicCloud_FileShares], with FullTableName as the
 * parameter name. It mirrors the cloud database entry but has no EngineType. Its SqlCreatable
 * properties form the columns, and the unmarked BpBackupServer is typed as the backup server
 * entity for BackupServerId.
 */
namespace Cyleno.Reporter.Entities.DynamicRest.Models;

using System;

using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.ReportData;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;

using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.ServiceClasses;
using Cyleno.Reporter.Entities.ServiceClasses;

[RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_ProtectedData_PublicCloud_FileShares]", ParameterName = "FullTableName")]
public class DynamicProtectedCloudFileShareEntity : IDynamicDataSet
{
    [SqlCreatable]
    public Guid CloudFileShareUid { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
    public string? ResourceId { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
    public string Name { get; set; } = null!;
    [SqlCreatable]
    public Guid PlatformUid { get; set; }
    [SqlCreatable]
    public short? InstanceTypeId { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
    public string? Region { get; set; }
    /// <summary>
    /// Nullable, so a row may carry no size. As a long it holds byte counts up to
    /// 9,223,372,036,854,775,807.
    /// </summary>
    [SqlCreatable]
    public long? SizeBytes { get; set; }
    [SqlCreatable]
    [Column("LastProtectedDate", TypeName = "datetime")]
    public DateTime? LastProtectedDate { get; set; }

    [SqlCreatable]
    public long BackupServerId { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(512)")]
    public string? BackupServerName { get; set; }

    public BpBackupServer? BpBackupServer { get; set; }
}
