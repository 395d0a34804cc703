/*
 * Holds one restore point of a public cloud database as a flat IDynamicDataSet class. It is tied
 * to the stored procedure [rest].[sp_ProtectedData_PublicCloud_Databases_RestorePoints], with
 * FullTableName as the parameter name. It has no backup server fields or navigation property, and
 * RestorePointUid and BackupUid are the only Guids that cannot be null.
 */
namespace Cyleno.Reporter.Entities.DynamicRest.Models;

using System;

using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;

using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.ServiceClasses;

[RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_ProtectedData_PublicCloud_Databases_RestorePoints]", ParameterName = "FullTableName")]
public class DynamicProtectedCloudDatabaseRestorePointEntity : IDynamicDataSet
{
    [SqlCreatable]
    public Guid RestorePointUid { get; set; }
    [SqlCreatable]
    public Guid BackupUid { get; set; }
    [SqlCreatable]
    public Guid? CloudDatabaseUidInVbr { get; set; }
    [SqlCreatable]
    public Guid? JobUid { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
    public string? JobName { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
    public string? Target { get; set; }
    /// <summary>
    /// Stored as SQL Server datetime, so dates before 1753 cannot be kept.
    /// </summary>
    [SqlCreatable]
    [Column("CreationTime", TypeName = "datetime")]
    public DateTime? CreationTime { get; set; }
}
