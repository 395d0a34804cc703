/*
 * Holds one row of a report result, with each nullable property mapped to the column named in its
 * Column attribute. The columns cover VM name, location, domain, job, target, rp_count and last
 * backup date, plus chart_ and key/group/value/color columns.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.ReportPackNutanix;

[ReportEntity("1252f2b2-fe69-423e-8b3a-e575af44422b", "dsData", "OutputTableName")]
public class ProtectedVMsNutanix
{
    [Column("section_id")]
    public short? section_id { get; set; }
    [Column("row_id")]
    public Guid? row_id { get; set; }
    [Column("bp_server_id")]
    public long? bp_server_id { get; set; }
    [Column("bs_name")]
    public string? bs_name { get; set; }
    [Column("vm_name")]
    public string? vm_name { get; set; }
    [Column("location")]
    public string? location { get; set; }
    [Column("domain_name")]
    public string? domain_name { get; set; }
    [Column("job_name")]
    public string? job_name { get; set; }
    [Column("backup_target")]
    public string? backup_target { get; set; }
    [Column("rp_count")]
    public int? rp_count { get; set; }
    /// <summary>
    /// last_backup_date uses the datetime store type. is_protected below is a separate nullable
    /// bool, so a row can carry one without the other.
    /// </summary>
    [Column("last_backup_date", TypeName = "datetime")]
    public DateTime? last_backup_date { get; set; }
    [Column("is_protected")]
    public bool? is_protected { get; set; }
    [Column("chart_category")]
    public string? chart_category { get; set; }
    [Column("chart_value")]
    public int? chart_value { get; set; }
    [Column("key")]
    public string? key { get; set; }
    [Column("group")]
    public string? group { get; set; }
    [Column("value")]
    public int? value { get; set; }
    [Column("color")]
    public string? color { get; set; }
    /// <summary>
    /// chart_order is a short, so it holds -32,768 to 32,767.
    /// </summary>
    [Column("chart_order")]
    public short? chart_order { get; set; }
}
