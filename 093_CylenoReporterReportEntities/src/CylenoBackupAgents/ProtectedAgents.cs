/*
 * Holds one row of a report result as an object whose nullable properties map onto that result's
 * columns by the names in their Column attributes. The class carries chart_category, chart_value
 * and chart_color alongside key, group, value and color, and each set is independent of the other.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupAgents;

[ReportEntity("e5aa72e1-136e-407e-a1d5-8d2d92906489", "dsData", "OutputTableName")]
public class ProtectedAgents
{
    [Column("section_id")]
    public short? section_id { get; set; }
    [Column("row_id")]
    public Guid? row_id { get; set; }
    [Column("bp_server_id")]
    public long? bp_server_id { get; set; }
    [Column("bs_name")]
    public string? bs_name { get; set; }
    [Column("agent_uid")]
    public Guid? agent_uid { get; set; }
    [Column("agent_name")]
    public string? agent_name { get; set; }
    [Column("ip_addresses")]
    public string? ip_addresses { get; set; }
    [Column("protected_groups")]
    public string? protected_groups { get; set; }
    [Column("job_name")]
    public string? job_name { get; set; }
    [Column("backup_source")]
    public string? backup_source { get; set; }
    [Column("backup_target")]
    public string? backup_target { get; set; }
    [Column("rp_count")]
    public int? rp_count { get; set; }
    [Column("last_backup_date", TypeName = "datetime")]
    public DateTime? last_backup_date { get; set; }
    [Column("is_protected")]
    public bool? is_protected { get; set; }
    [Column("bv_name")]
    public string? bv_name { get; set; }
    /// <summary>
    /// These chart_ columns are distinct from key, group, value and color below, so setting one set
    /// does not fill the other.
    /// </summary>
    [Column("chart_category")]
    public string? chart_category { get; set; }
    [Column("chart_value")]
    public int? chart_value { get; set; }
    [Column("chart_color")]
    public string? chart_color { get; set; }
    [Column("key")]
    public string? key { get; set; }
    [Column("group")]
    public string? group { get; set; }
    [Column("value")]
    public int? value { get; set; }
    [Column("color")]
    public string? color { get; set; }
    /// <summary>
    /// chart_order is int here, while several other entities declare it as short, whose range ends
    /// at 32,767.
    /// </summary>
    [Column("chart_order")]
    public int? chart_order { get; set; }
}
