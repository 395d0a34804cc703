/*
 * Represents one row of a report result as an object, with each nullable property bound to a
 * column through the name in its Column attribute, so the C# name can differ from the column name.
 * The row holds job and VM fields, per-status counts, list_ columns, key/group/value/color
 * columns, st_ times and database fields side by side, and any of them may be null.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupApplicationPlugins;

[ReportEntity("ffefe90f-9ef1-40d7-ae78-11386974bfed", "dsData", "OutputTableName")]
public class BackupSQLJobHistory
{
    [Column("section_id")]
    public short? section_id { get; set; }
    [Column("row_id")]
    public Guid? row_id { get; set; }
    [Column("bp_server_id")]
    public long? bp_server_id { get; set; }
    [Column("bp_server_name")]
    public string? bp_server_name { get; set; }
    [Column("job_type")]
    public int? job_type { get; set; }
    [Column("job_type_name")]
    public string? job_type_name { get; set; }
    [Column("parent_job_name")]
    public string? parent_job_name { get; set; }
    [Column("job_uid")]
    public Guid? job_uid { get; set; }
    [Column("job_name")]
    public string? job_name { get; set; }
    [Column("vm_uid")]
    public Guid? vm_uid { get; set; }
    [Column("vm_name")]
    public string? vm_name { get; set; }
    [Column("protected")]
    public int? @protected { get; set; }
    [Column("unprotected")]
    public int? unprotected { get; set; }
    [Column("excluded")]
    public int? excluded { get; set; }
    /// <summary>
    /// sla and value use decimal, which keeps fractional values that an int property would drop.
    /// </summary>
    [Column("sla")]
    public decimal? sla { get; set; }
    [Column("misses")]
    public int? misses { get; set; }
    [Column("max_delay")]
    public int? max_delay { get; set; }
    [Column("success")]
    public int? success { get; set; }
    [Column("warning")]
    public int? warning { get; set; }
    [Column("failed")]
    public int? failed { get; set; }
    [Column("list_category")]
    public string? list_category { get; set; }
    [Column("list_value")]
    public int? list_value { get; set; }
    [Column("list_order")]
    public int? list_order { get; set; }
    [Column("list_ident")]
    public int? list_ident { get; set; }
    [Column("key")]
    public string? key { get; set; }
    [Column("group")]
    public string? group { get; set; }
    [Column("value")]
    public decimal? value { get; set; }
    [Column("color")]
    public string? color { get; set; }
    /// <summary>
    /// Both st_ times use the datetime store type, and nothing here requires st_end_date to fall
    /// after st_start_date.
    /// </summary>
    [Column("st_start_date", TypeName = "datetime")]
    public DateTime? st_start_date { get; set; }
    [Column("st_end_date", TypeName = "datetime")]
    public DateTime? st_end_date { get; set; }
    /// <summary>
    /// These counts are long, unlike the int success, warning and failed counts above, so they can
    /// hold values past 2,147,483,647.
    /// </summary>
    [Column("success_count")]
    public long? success_count { get; set; }
    [Column("error_count")]
    public long? error_count { get; set; }
    [Column("worker_type")]
    public int? worker_type { get; set; }
    [Column("db_uid")]
    public Guid? db_uid { get; set; }
    [Column("db_type")]
    public string? db_type { get; set; }
    [Column("db_name")]
    public string? db_name { get; set; }
    [Column("chart_order")]
    public int? chart_order { get; set; }
}
