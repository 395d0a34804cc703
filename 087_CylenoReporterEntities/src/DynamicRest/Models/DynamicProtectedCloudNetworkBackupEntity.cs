/*
 * Holds one backup record of a public cloud network as a flat IDynamicDataSet class. It is tied to
 * the stored procedure [rest].[sp_ProtectedData_PublicCloud_Networks_Backups], with FullTableName
 * as the parameter name. Unlike the VM, database and file share backup records, its network and
 * job identifiers are non-nullable Guids. The unmarked BpBackupServer sits beside BackupServerId.
 */
namespace Cyleno.Reporter.Entities.DynamicRest.Models;

using System;

using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.ServiceClasses;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;

using System.ComponentModel.DataAnnotations.Schema;

[RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_ProtectedData_PublicCloud_Networks_Backups]", ParameterName = "FullTableName")]
public class DynamicProtectedCloudNetworkBackupEntity : IDynamicDataSet
{
    [SqlCreatable]
    public Guid BackupUid { get; set; }
    /// <summary>
    /// UNIQUEIDENTIFIER is SQL Server's GUID type. It is named explicitly here, while BackupUid and
    /// JobUid leave their type unstated.
    /// </summary>
    [SqlCreatable(SqlDataType = "UNIQUEIDENTIFIER")]
    public Guid CloudNetworkUid { get; set; }
    [SqlCreatable]
    public Guid JobUid { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
    public string? JobName { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(20)")]
    public string JobType { get; set; } = null!;
    [SqlCreatable]
    public int? RestorePoints { get; set; }
    [SqlCreatable]
    [Column("LastProtectedDate", TypeName = "datetime")]
    public DateTime? LastProtectedDate { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
    public string? Target { get; set; }

    [SqlCreatable]
    public long BackupServerId { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(512)")]
    public string? BackupServerName { get; set; }

    public virtual BpBackupServer? BpBackupServer { get; set; }
}
