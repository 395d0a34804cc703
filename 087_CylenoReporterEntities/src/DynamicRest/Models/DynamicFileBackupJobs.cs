/*
 * Holds one row of file backup job data as a flat class implementing IDynamicDataSet. Its
 * attribute links it to the stored procedure [rest].[sp_Vbr_Jobs_fileBackupJobs], with
 * FullTableName as the named parameter. Every property is marked SqlCreatable, and none gives an
 * explicit SqlDataType.
 */
namespace Cyleno.Reporter.Entities.DynamicRest.Models;

using System;
using System.ComponentModel.DataAnnotations.Schema;

using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;

[RelatedStoredProcedure(StoredProcedureName = "[rest].[sp_Vbr_Jobs_fileBackupJobs]", ParameterName = "FullTableName")]
public class DynamicFileBackupJobs : IDynamicDataSet
{
    [SqlCreatable]
    public Guid FileBackupJobUid { get; set; }
    [SqlCreatable]
    public long BackupServerId { get; set; }
    /// <summary>
    /// The Column attribute pins LastRun to SQL Server datetime, which stores time in steps of
    /// about 3 ms, so a value such as 12:00:00.001 is rounded to 12:00:00.000.
    /// </summary>
    [SqlCreatable]
    [Column("LastRun", TypeName = "datetime")]
    public DateTime? LastRun { get; set; }
    [SqlCreatable]
    public int? AvgDurationSec { get; set; }
    [SqlCreatable]
    public int? LastRunDurationSec { get; set; }
    [SqlCreatable]
    public string? Description { get; set; }
    [SqlCreatable]
    public string? Name { get; set; }
    [SqlCreatable]
    public int? Status { get; set; }
    [SqlCreatable]
    public string? Failures { get; set; }
    [SqlCreatable]
    public string? RawFailures { get; set; }
    [SqlCreatable]
    public string? RawWarnings { get; set; }
    [SqlCreatable]
    public long? LastTransferredDataBytes { get; set; }
}
