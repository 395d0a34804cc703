/*
 * Holds one backup record of a public cloud file share as a flat IDynamicDataSet class. It is tied
 * to the stored procedure [rest].[sp_ProtectedData_PublicCloud_FileShares_Backups], with
 * FullTableName as the parameter name. Its values come through properties marked SqlCreatable,
 * some with an explicit SqlDataType. BpBackupServer is left unmarked and is typed as the backup
 * server entity beside BackupServerId.
 */
namespace Cyleno.Reporter.Entities.DynamicRest.Models;

using System;

using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;

using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.ServiceClasses;

[RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_ProtectedData_PublicCloud_FileShares_Backups]", ParameterName = "FullTableName")]
public class DynamicProtectedCloudFileShareBackupEntity : IDynamicDataSet
{
    [SqlCreatable]
    public Guid BackupUid { get; set; }
    [SqlCreatable]
    public Guid? CloudFileShareUidInVbr { get; set; }
    [SqlCreatable]
    public Guid? JobUid { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
    public string? JobName { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(20)")]
    public string JobType { get; set; } = null!;
    [SqlCreatable]
    public int? RestorePoints { get; set; }
    [SqlCreatable]
    [Column("LastProtectedDate", TypeName = "datetime")]
    public DateTime? LastProtectedDate { get; set; }
    /// <summary>
    /// NVARCHAR(MAX) lifts the length limit that JobName and JobType have, which is 256 and 20
    /// characters.
    /// </summary>
    [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
    public string? Target { get; set; }

    [SqlCreatable]
    public long BackupServerId { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(512)")]
    public string? BackupServerName { get; set; }

    public BpBackupServer? BpBackupServer { get; set; }
}
