/*
 * Stores one row of a report result in an object whose nullable properties each map to the column
 * named in their Column attribute. The row mixes instance fields such as region, instance_id and
 * protection_type with chart_ columns and key, group, value and color columns.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.PublicCloudDataProtection;

[ReportEntity("d1eeb962-5c33-4a1d-b3d1-8b0ef2c4c8f1", "dsData", "OutputTableName")]
public class ProtectedVMsExp
{
    [Column("section_id")]
    public short? section_id { get; set; }
    [Column("row_id")]
    public Guid? row_id { get; set; }
    [Column("bp_server_id")]
    public long? bp_server_id { get; set; }
    [Column("bs_name")]
    public string? bs_name { get; set; }
    [Column("instance_name")]
    public string? instance_name { get; set; }
    [Column("platform_name")]
    public string? platform_name { get; set; }
    [Column("instance_type")]
    public string? instance_type { get; set; }
    [Column("region")]
    public string? region { get; set; }
    /// <summary>
    /// instance_id is a string, unlike the Guid identifiers elsewhere, so any text value fits.
    /// </summary>
    [Column("instance_id")]
    public string? instance_id { get; set; }
    [Column("protection_type")]
    public string? protection_type { get; set; }
    [Column("policy_name")]
    public string? policy_name { get; set; }
    [Column("target_name")]
    public string? target_name { get; set; }
    [Column("rp_count")]
    public int? rp_count { get; set; }
    [Column("last_backup_date", TypeName = "datetime")]
    public DateTime? last_backup_date { get; set; }
    [Column("is_protected")]
    public bool? is_protected { get; set; }
    [Column("chart_category")]
    public string? chart_category { get; set; }
    [Column("chart_value")]
    public int? chart_value { get; set; }
    /// <summary>
    /// chart_order and chart_ident are short and hold -32,768 to 32,767.
    /// </summary>
    [Column("chart_order")]
    public short? chart_order { get; set; }
    [Column("chart_ident")]
    public short? chart_ident { get; set; }
    [Column("key")]
    public string? key { get; set; }
    [Column("group")]
    public string? group { get; set; }
    /// <summary>
    /// value is decimal while chart_value is int, so only value keeps fractions.
    /// </summary>
    [Column("value")]
    public decimal? value { get; set; }
    [Column("color")]
    public string? color { get; set; }
}
