/*
 * Holds one restore point of a public cloud virtual machine as a flat IDynamicDataSet class. It is
 * tied to the stored procedure
 * [rest].[sp_ProtectedData_PublicCloud_VirtualMachines_RestorePoints], with FullTableName as the
 * parameter name. To the fields it shares with the database restore point record it adds size
 * fields and ImmutableTill. Both of its dates map to datetime.
 */
namespace Cyleno.Reporter.Entities.DynamicRest.Models;

using System;

using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;

using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.ServiceClasses;

[RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_ProtectedData_PublicCloud_VirtualMachines_RestorePoints]", ParameterName = "FullTableName")]
public class DynamicProtectedCloudVmRestorePointEntity : IDynamicDataSet
{
    [SqlCreatable]
    public Guid RestorePointUid { get; set; }
    [SqlCreatable]
    public Guid BackupUid { get; set; }
    [SqlCreatable]
    public Guid? CloudVmUidInVbr { get; set; }
    [SqlCreatable]
    public Guid? JobUid { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(256)")]
    public string? JobName { get; set; }
    [SqlCreatable(SqlDataType = "NVARCHAR(MAX)")]
    public string? Target { get; set; }
    [SqlCreatable]
    public long? OriginalSizeBytes { get; set; }
    [SqlCreatable]
    public long? BackupSizeBytes { get; set; }
    [SqlCreatable]
    [Column("CreationTime", TypeName = "datetime")]
    public DateTime? CreationTime { get; set; }
    /// <summary>
    /// Nullable, so a restore point may carry no ImmutableTill date.
    /// </summary>
    [SqlCreatable]
    [Column("ImmutableTill", TypeName = "datetime")]
    public DateTime? ImmutableTill { get; set; }
}
