/*
 * Maps one row of a listing of VMs with their location, main and second repository, media set,
 * last backup date and tapes, plus key, group, value and color columns. Properties are nullable
 * and bound by name through Column, so absent values stay null.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupAssessment;

/// <summary>
/// Defines the <see cref="VMswithnoArchiveCopy" />
/// </summary>
[ReportEntity("b8010b50-19e6-412b-becb-ec48f038361f", @"dsData", @"OutputTableName")]
public class VMswithnoArchiveCopy
{
    [Column(@"section_id")]
    public int? section_id { get; set; }

    [Column(@"row_id")]
    public Guid? row_id { get; set; }

    [Column(@"location_id")]
    public int? location_id { get; set; }

    [Column(@"location")]
    public string? location { get; set; }

    /// <summary>
    /// vm_id is a string here, whereas other entities identify VMs by a Guid vm_uid or a string
    /// vm_moref.
    /// </summary>
    [Column(@"vm_id")]
    public string? vm_id { get; set; }

    [Column(@"vm_name")]
    public string? vm_name { get; set; }

    [Column(@"main_repository")]
    public string? main_repository { get; set; }

    [Column(@"second_repository")]
    public string? second_repository { get; set; }

    [Column(@"media_set")]
    public string? media_set { get; set; }

    [Column(@"last_backup_date", TypeName = "datetime")]
    public DateTime? last_backup_date { get; set; }

    /// <summary>
    /// tapes is a single string, and the class does not split it into separate tape entries.
    /// </summary>
    [Column(@"tapes")]
    public string? tapes { get; set; }

    [Column(@"key")]
    public string? key { get; set; }

    [Column(@"group")]
    public string? group { get; set; }

    [Column(@"value")]
    public int? value { get; set; }

    [Column(@"color")]
    public string? color { get; set; }
}
