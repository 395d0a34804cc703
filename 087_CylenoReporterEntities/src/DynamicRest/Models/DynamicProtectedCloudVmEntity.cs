/*
 * Holds one public cloud virtual machine entry as a flat IDynamicDataSet class. It is tied to the
 * stored procedure [rest].[sp_ProtectedData_PublicCloud_VirtualMachines], with FullTableName as
 * the parameter name. Each text property is given NVARCHAR(MAX), where the database and file share
 * entries use NVARCHAR(256) or NVARCHAR(512). It also adds two AWS account fields, and the
 * unmarked BpBackupServer is typed as the backup server entity for BackupServerId.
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

[RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_ProtectedData_PublicCloud_VirtualMachines]", ParameterName = "FullTableName")]
public class DynamicProtectedCloudVmEntity : IDynamicDataSet
{
    [SqlCreatable]
    public Guid CloudVmUid { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
    public string? ResourceId { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
    public string Name { get; set; } = null!;
    /// <summary>
    /// IpAddresses is one string, not a collection, so any list of addresses lives inside a single
    /// text value.
    /// </summary>
    [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
    public string? IpAddresses { get; set; }
    [SqlCreatable]
    public Guid PlatformUid { get; set; }
    [SqlCreatable]
    public short? InstanceTypeId { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
    public string? Region { get; set; }
    [SqlCreatable]
    public long? SizeBytes { get; set; }
    [SqlCreatable]
    [Column("LastProtectedDate", TypeName = "datetime")]
    public DateTime? LastProtectedDate { get; set; }

    [SqlCreatable]
    public long BackupServerId { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
    public string? BackupServerName { get; set; }

    [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
    public string? AWSAccountID { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
    public string? AWSAccountAlias { get; set; }

    public virtual BpBackupServer? BpBackupServer { get; set; }
}
