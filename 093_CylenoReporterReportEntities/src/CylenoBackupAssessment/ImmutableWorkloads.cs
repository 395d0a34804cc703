/*
 * Describes one row of a report result as a plain class: each nullable property is bound by a
 * Column attribute to a column of the same name, so a database NULL arrives as null instead of a
 * default value. The ReportEntity attribute tags the class with an identifier string and the names
 * dsData and OutputTableName. The class has no logic of its own, so counts, ratios and dates are
 * stored exactly as the query supplies them.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupAssessment;

/// <summary>
/// Defines the <see cref="ImmutableWorkloads" />
/// </summary>
[ReportEntity("d4a16e8e-f85a-46b3-8fc6-6223683c4918", @"dsData", @"OutputTableName")]
public class ImmutableWorkloads
{
    /// <summary>
    /// Every entity in this group starts with section_id and row_id. Here section_id is an int,
    /// while UnmappedDatastores uses a short, so shared code cannot assume one type.
    /// </summary>
    [Column(@"section_id")]
    public int? section_id { get; set; }

    [Column(@"row_id")]
    public Guid? row_id { get; set; }

    [Column(@"bp_server_id")]
    public long? bp_server_id { get; set; }

    [Column(@"bp_server_name")]
    public string? bp_server_name { get; set; }

    [Column(@"workload_uid")]
    public Guid? workload_uid { get; set; }

    [Column(@"workload_name")]
    public string? workload_name { get; set; }

    [Column(@"platform")]
    public string? platform { get; set; }

    [Column(@"job_uid")]
    public Guid? job_uid { get; set; }

    [Column(@"job_name")]
    public string? job_name { get; set; }

    [Column(@"status_id")]
    public short? status_id { get; set; }

    [Column(@"status")]
    public string? status { get; set; }

    [Column(@"job_type_id")]
    public int? job_type_id { get; set; }

    [Column(@"job_type")]
    public string? job_type { get; set; }

    [Column(@"repository_uid")]
    public Guid? repository_uid { get; set; }

    [Column(@"repository_name")]
    public string? repository_name { get; set; }

    [Column(@"available_rps")]
    public int? available_rps { get; set; }

    [Column(@"immutable_rps")]
    public int? immutable_rps { get; set; }

    /// <summary>
    /// The irp dates, like the restore point dates below, fix the store type as datetime through
    /// TypeName instead of leaving it to the provider's default DateTime mapping.
    /// </summary>
    [Column(@"oldest_irp", TypeName = "datetime")]
    public DateTime? oldest_irp { get; set; }

    [Column(@"oldest_irp_immutable_until", TypeName = "datetime")]
    public DateTime? oldest_irp_immutable_until { get; set; }

    [Column(@"latest_irp", TypeName = "datetime")]
    public DateTime? latest_irp { get; set; }

    [Column(@"latest_irp_immutable_until", TypeName = "datetime")]
    public DateTime? latest_irp_immutable_until { get; set; }

    [Column(@"total_workloads")]
    public int? total_workloads { get; set; }

    [Column(@"immutable_workloads")]
    public int? immutable_workloads { get; set; }

    [Column(@"mutable_workloads")]
    public int? mutable_workloads { get; set; }

    /// <summary>
    /// Nothing here derives the ratio from immutable_workloads and total_workloads, so it holds
    /// whatever the row brings, including null when the source has no value.
    /// </summary>
    [Column(@"workloads_immutable_ratio")]
    public decimal? workloads_immutable_ratio { get; set; }

    [Column(@"total_rps")]
    public int? total_rps { get; set; }

    [Column(@"mutable_rps")]
    public int? mutable_rps { get; set; }

    [Column(@"rps_immutable_ratio")]
    public decimal? rps_immutable_ratio { get; set; }

    [Column(@"rps_mutable_ratio")]
    public decimal? rps_mutable_ratio { get; set; }

    [Column(@"workload_type_id")]
    public short? workload_type_id { get; set; }

    [Column(@"workload_type")]
    public string? workload_type { get; set; }

    [Column(@"restore_point_uid")]
    public Guid? restore_point_uid { get; set; }

    [Column(@"restore_point_date", TypeName = "datetime")]
    public DateTime? restore_point_date { get; set; }

    [Column(@"restore_point_type")]
    public string? restore_point_type { get; set; }

    [Column(@"restore_point_size")]
    public long? restore_point_size { get; set; }

    [Column(@"restore_point_removal_date", TypeName = "datetime")]
    public DateTime? restore_point_removal_date { get; set; }

    [Column(@"immutability_date", TypeName = "datetime")]
    public DateTime? immutability_date { get; set; }

    [Column(@"repository_type")]
    public string? repository_type { get; set; }

    [Column(@"repository_path")]
    public string? repository_path { get; set; }

    [Column(@"key")]
    public string? key { get; set; }

    [Column(@"group")]
    public string? group { get; set; }

    /// <summary>
    /// value is a decimal in this entity, while the sibling entities use int or long for the same
    /// column, so code that reads value across entities must convert per type.
    /// </summary>
    [Column(@"value")]
    public decimal? value { get; set; }

    [Column(@"color")]
    public string? color { get; set; }
}
