/*
 * Represents one row pairing a VM, given by vm_moref, hosted_at and vm_name, with a job, including
 * the job's type, schedule, repository, backup counts, averages and last run, plus key, group,
 * value and color columns.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupAssessment;

/// <summary>
/// Defines the <see cref="VMsBackedUpbyMultipleJobs" />
/// </summary>
[ReportEntity("4bfb56a7-d2ef-482d-ad3d-4f939420d8b6", @"dsData", @"OutputTableName")]
public class VMsBackedUpbyMultipleJobs
{
    [Column(@"section_id")]
    public int? section_id { get; set; }

    [Column(@"row_id")]
    public Guid? row_id { get; set; }

    [Column(@"vm_moref")]
    public string? vm_moref { get; set; }

    /// <summary>
    /// hosted_at holds a Guid, not a name; the host's name arrives separately in host_name.
    /// </summary>
    [Column(@"hosted_at")]
    public Guid? hosted_at { get; set; }

    [Column(@"vm_name")]
    public string? vm_name { get; set; }

    [Column(@"job_name")]
    public string? job_name { get; set; }

    [Column(@"job_id")]
    public Guid? job_id { get; set; }

    /// <summary>
    /// job_type is the numeric code and job_type_name its text, both taken from the query, with no
    /// mapping between them kept here.
    /// </summary>
    [Column(@"job_type")]
    public int? job_type { get; set; }

    [Column(@"job_type_name")]
    public string? job_type_name { get; set; }

    [Column(@"job_schedule_type")]
    public string? job_schedule_type { get; set; }

    [Column(@"repository_name")]
    public string? repository_name { get; set; }

    [Column(@"repo_id")]
    public long? repo_id { get; set; }

    [Column(@"full_backups")]
    public int? full_backups { get; set; }

    [Column(@"restore_points")]
    public int? restore_points { get; set; }

    [Column(@"average_duration")]
    public int? average_duration { get; set; }

    /// <summary>
    /// No units are stated for average_duration or average_transfered, and the column keeps the
    /// spelling average_transfered.
    /// </summary>
    [Column(@"average_transfered")]
    public long? average_transfered { get; set; }

    [Column(@"last_job_run", TypeName = "datetime")]
    public DateTime? last_job_run { get; set; }

    [Column(@"server_name")]
    public string? server_name { get; set; }

    [Column(@"bp_server_id")]
    public long? bp_server_id { get; set; }

    [Column(@"host_name")]
    public string? host_name { get; set; }

    [Column(@"category")]
    public string? category { get; set; }

    [Column(@"key")]
    public string? key { get; set; }

    [Column(@"group")]
    public string? group { get; set; }

    /// <summary>
    /// value is a long here, wider than the int used by most sibling entities.
    /// </summary>
    [Column(@"value")]
    public long? value { get; set; }

    [Column(@"color")]
    public string? color { get; set; }
}
