/*
 * Defines the shape of one row of a report result. Each nullable property is bound to the column
 * named in its Column attribute, so any column may hold null in a given row.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupAgents;

[ReportEntity("b0629670-2d08-4681-a23e-7ebb17f2699e", "dsData", "OutputTableName")]
public class AgentBackupStatus
{
    [Column("section_id")]
    public short? section_id { get; set; }
    [Column("row_id")]
    public Guid? row_id { get; set; }
    [Column("date")]
    public DateOnly? date { get; set; }
    [Column("agent_uid")]
    public Guid? agent_uid { get; set; }
    [Column("machine_name")]
    public string? machine_name { get; set; }
    [Column("server_type")]
    public string? server_type { get; set; }
    [Column("bp_server_id")]
    public long? bp_server_id { get; set; }
    [Column("bs_name")]
    public string? bs_name { get; set; }
    [Column("job_uid")]
    public Guid? job_uid { get; set; }
    [Column("job_name")]
    public string? job_name { get; set; }
    [Column("status")]
    public int? status { get; set; }
    [Column("group_names")]
    public string? group_names { get; set; }
    [Column("bv_name")]
    public string? bv_name { get; set; }
    [Column("key")]
    public string? key { get; set; }
    /// <summary>
    /// group is a DateOnly here, while most other entities in this document type it as string, so
    /// values in this column must be dates.
    /// </summary>
    [Column("group")]
    public DateOnly? group { get; set; }
    [Column("value")]
    public int? value { get; set; }
    [Column("color")]
    public string? color { get; set; }
    [Column("chart_order")]
    public short? chart_order { get; set; }
}
