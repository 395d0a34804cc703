/*
 * Maps one row of a job configuration change listing: which job property changed, its old and new
 * values, when and by whom, plus key, group, value and color columns. Every property is nullable
 * and bound by name through a Column attribute.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupAssessment;

/// <summary>
/// Defines the <see cref="JobConfigurationChangeTracking" />
/// </summary>
[ReportEntity("49fc353a-61f6-4f84-b87a-aa66ee4c03fe", @"dsData", @"OutputTableName")]
public class JobConfigurationChangeTracking
{
    [Column(@"section_id")]
    public int? section_id { get; set; }

    [Column(@"row_id")]
    public Guid? row_id { get; set; }

    [Column(@"bs_id")]
    public long? bs_id { get; set; }

    [Column(@"bs_name")]
    public string? bs_name { get; set; }

    [Column(@"job_uid")]
    public Guid? job_uid { get; set; }

    [Column(@"job_name")]
    public string? job_name { get; set; }

    [Column(@"job_type")]
    public string? job_type { get; set; }

    [Column(@"prop_name")]
    public string? prop_name { get; set; }

    /// <summary>
    /// old_value and new_value are both strings, so any comparison of them made from this class is
    /// a text comparison.
    /// </summary>
    [Column(@"old_value")]
    public string? old_value { get; set; }

    [Column(@"new_value")]
    public string? new_value { get; set; }

    [Column(@"time", TypeName = "datetime")]
    public DateTime? time { get; set; }

    [Column(@"initiator")]
    public string? initiator { get; set; }

    [Column(@"key")]
    public string? key { get; set; }

    [Column(@"group")]
    public string? group { get; set; }

    /// <summary>
    /// group_datetime, group_date and group_time are independent auto-properties, and nothing in
    /// the class keeps the date and time parts in step with group_datetime.
    /// </summary>
    [Column(@"group_datetime", TypeName = "datetime")]
    public DateTime? group_datetime { get; set; }

    [Column(@"value")]
    public int? value { get; set; }

    [Column(@"color")]
    public string? color { get; set; }

    [Column(@"group_date")]
    public DateOnly? group_date { get; set; }

    [Column(@"group_time")]
    public TimeSpan? group_time { get; set; }
}
