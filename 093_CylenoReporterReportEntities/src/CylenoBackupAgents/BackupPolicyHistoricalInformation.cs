/*
 * Maps one report row to an object in which each nullable property reads the column named in its
 * Column attribute. The class attribute carries an identifier string and two names for
 * ReportEntity. Date-and-time columns use the datetime store type, while group_datetime uses
 * DateOnly.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupAgents;

[ReportEntity("a3b0d6f8-40aa-4ca3-ba3d-f572838ecc0d", "dsData", "OutputTableName")]
public class BackupPolicyHistoricalInformation
{
    [Column("section_id")]
    public int? section_id { get; set; }
    [Column("row_id")]
    public Guid? row_id { get; set; }
    [Column("bp_server_id")]
    public int? bp_server_id { get; set; }
    [Column("bs_name")]
    public string? bs_name { get; set; }
    [Column("policy_job_uid")]
    public Guid? policy_job_uid { get; set; }
    [Column("policy_job_name")]
    public string? policy_job_name { get; set; }
    [Column("job_date", TypeName = "datetime")]
    public DateTime? job_date { get; set; }
    /// <summary>
    /// Success, Warning and Failed keep capitalised column names, and the Column attributes spell
    /// them out exactly.
    /// </summary>
    [Column("Success")]
    public int? Success { get; set; }
    [Column("Warning")]
    public int? Warning { get; set; }
    [Column("Failed")]
    public int? Failed { get; set; }
    [Column("is_mba")]
    public bool? is_mba { get; set; }
    /// <summary>
    /// The byte size is a long, because an int would stop at 2,147,483,647 bytes, about 2 GiB.
    /// </summary>
    [Column("restore_points_size_in_bytes")]
    public long? restore_points_size_in_bytes { get; set; }
    [Column("restore_points_count")]
    public int? restore_points_count { get; set; }
    [Column("agents_count")]
    public int? agents_count { get; set; }
    [Column("mba_rpsize_na")]
    public int? mba_rpsize_na { get; set; }
    [Column("mba_rpcount_na")]
    public int? mba_rpcount_na { get; set; }
    [Column("uid")]
    public Guid? uid { get; set; }
    [Column("agent_name")]
    public string? agent_name { get; set; }
    [Column("result")]
    public int? result { get; set; }
    [Column("failure_message")]
    public string? failure_message { get; set; }
    [Column("policy_job_type")]
    public int? policy_job_type { get; set; }
    [Column("st_date", TypeName = "datetime")]
    public DateTime? st_date { get; set; }
    [Column("key")]
    public string? key { get; set; }
    /// <summary>
    /// group is text and group_datetime is a DateOnly; they are separate columns, and nothing here
    /// keeps the two in step.
    /// </summary>
    [Column("group")]
    public string? group { get; set; }
    [Column("group_datetime")]
    public DateOnly? group_datetime { get; set; }
    [Column("value")]
    public long? value { get; set; }
    [Column("color")]
    public string? color { get; set; }
    [Column("chart_order")]
    public short? chart_order { get; set; }
}
