/*
 * Holds one backup record of a public cloud database as a flat class implementing IDynamicDataSet.
 * It is linked to the stored procedure [rest].[sp_ProtectedData_PublicCloud_Databases_Backups],
 * with FullTableName as the parameter name. The properties marked SqlCreatable carry the row's
 * values, several of them with an explicit SqlDataType. BpBackupServer has no such mark and sits
 * beside BackupServerId.
 */
namespace Cyleno.Reporter.Entities.DynamicRest.Models;

using System;

using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.ServiceClasses;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;

using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;

[RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_ProtectedData_PublicCloud_Databases_Backups]", ParameterName = "FullTableName")]
public class DynamicProtectedCloudDatabaseBackupEntity : IDynamicDataSet
{
    [SqlCreatable]
    public Guid BackupUid { get; set; }
    [SqlCreatable]
    public Guid? CloudDatabaseUidInVbr { get; set; }
    [SqlCreatable]
    public Guid? JobUid { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
    public string? JobName { get; set; }
    /// <summary>
    /// Declared non-nullable but initialised to null!, so it stays null until assigned, and its SQL
    /// type NVARCHAR(20) holds up to 20 characters.
    /// </summary>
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
