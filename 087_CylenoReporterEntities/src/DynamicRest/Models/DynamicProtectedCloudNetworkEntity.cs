/*
 * Holds one public cloud network entry as a flat IDynamicDataSet class. It is tied to the stored
 * procedure [rest].[sp_ProtectedData_PublicCloud_Networks], with FullTableName as the parameter
 * name. Its SqlCreatable properties form the columns, and the unmarked BpBackupServer is typed as
 * the backup server entity for BackupServerId.
 */
namespace Cyleno.Reporter.Entities.DynamicRest.Models;

using System;

using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;

using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.ServiceClasses;

[RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_ProtectedData_PublicCloud_Networks]", ParameterName = "FullTableName")]
public class DynamicProtectedCloudNetworkEntity : IDynamicDataSet
{
    [SqlCreatable(SqlDataType = "UNIQUEIDENTIFIER")]
    public Guid CloudNetworkUid { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
    public string Name { get; set; } = null!;
    [SqlCreatable]
    public Guid PlatformUid { get; set; }
    /// <summary>
    /// Typed as a non-nullable int here, so every row holds a value, and the value is 0 when none
    /// is set.
    /// </summary>
    [SqlCreatable]
    public int InstanceTypeId { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
    public string? Region { get; set; }
    [SqlCreatable]
    [Column("LastProtectedDate", TypeName = "datetime")]
    public DateTime? LastProtectedDate { get; set; }

    [SqlCreatable]
    public long BackupServerId { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(512)")]
    public string? BackupServerName { get; set; }

    public virtual BpBackupServer? BpBackupServer { get; set; }
}
