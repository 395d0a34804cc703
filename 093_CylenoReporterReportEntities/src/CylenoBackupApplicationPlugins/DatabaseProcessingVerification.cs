/*
 * Shapes one row of a report result as an object, mapping each nullable property to the column
 * named by its Column attribute. The fields name a database, its host, policy, repository and last
 * backups. category, number and indent, and key, group, value and color, are further columns on
 * the same row.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupApplicationPlugins;

[ReportEntity("6adf4d4e-1ed3-4196-9176-7551a94720b8", "dsData", "OutputTableName")]
public class DatabaseProcessingVerification
{
    [Column("section_id")]
    public int? section_id { get; set; }
    [Column("row_id")]
    public Guid? row_id { get; set; }
    [Column("bp_server_id")]
    public long? bp_server_id { get; set; }
    [Column("bp_server_name")]
    public string? bp_server_name { get; set; }
    [Column("platform_type_id")]
    public int? platform_type_id { get; set; }
    [Column("platform_name")]
    public string? platform_name { get; set; }
    [Column("db_object_uid")]
    public Guid? db_object_uid { get; set; }
    [Column("db_name")]
    public string? db_name { get; set; }
    [Column("host_name")]
    public string? host_name { get; set; }
    [Column("pg_name")]
    public string? pg_name { get; set; }
    [Column("pol_uid")]
    public Guid? pol_uid { get; set; }
    [Column("pol_name")]
    public string? pol_name { get; set; }
    [Column("repository")]
    public string? repository { get; set; }
    [Column("sessions_num")]
    public int? sessions_num { get; set; }
    /// <summary>
    /// Both last_ backup times use the datetime store type, and either may be null, as with every
    /// column here.
    /// </summary>
    [Column("last_data_backup", TypeName = "datetime")]
    public DateTime? last_data_backup { get; set; }
    [Column("last_status")]
    public string? last_status { get; set; }
    [Column("last_log_backup", TypeName = "datetime")]
    public DateTime? last_log_backup { get; set; }
    [Column("is_processed")]
    public bool? is_processed { get; set; }
    /// <summary>
    /// row_num and indent are short, so their values must stay within -32,768 to 32,767.
    /// </summary>
    [Column("row_num")]
    public short? row_num { get; set; }
    [Column("category")]
    public string? category { get; set; }
    [Column("number")]
    public int? number { get; set; }
    [Column("indent")]
    public short? indent { get; set; }
    [Column("key")]
    public string? key { get; set; }
    [Column("group")]
    public string? group { get; set; }
    /// <summary>
    /// value is decimal while number is int, so only value keeps fractions.
    /// </summary>
    [Column("value")]
    public decimal? value { get; set; }
    [Column("color")]
    public string? color { get; set; }
}
