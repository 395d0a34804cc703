/*
 * Holds one restore point of a public cloud network as a flat IDynamicDataSet class. It is tied to
 * the stored procedure [rest].[sp_ProtectedData_PublicCloud_Networks_RestorePoints], with
 * FullTableName as the parameter name. All four Guid properties are non-nullable, so none of them
 * can be null.
 */
namespace Cyleno.Reporter.Entities.DynamicRest.Models;

using System;

using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;

using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.ServiceClasses;

[RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_ProtectedData_PublicCloud_Networks_RestorePoints]", ParameterName = "FullTableName")]
public class DynamicProtectedCloudNetworkRestorePointEntity : IDynamicDataSet
{
    [SqlCreatable]
    public Guid RestorePointUid { get; set; }
    [SqlCreatable]
    public Guid BackupUid { get; set; }
    [SqlCreatable(SqlDataType = "UNIQUEIDENTIFIER")]
    public Guid CloudNetworkUid { get; set; }
    [SqlCreatable]
    public Guid JobUid { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
    public string? JobName { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
    public string? Target { get; set; }
    /// <summary>
    /// SQL Server datetime keeps dates from 1753 to 9999 only.
    /// </summary>
    [SqlCreatable]
    [Column("CreationTime", TypeName = "datetime")]
    public DateTime? CreationTime { get; set; }
}
