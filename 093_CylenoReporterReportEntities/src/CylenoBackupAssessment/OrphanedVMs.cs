/*
 * Holds one row of an orphaned VM listing: the backup server, the VM's uid and name, the count of
 * available restores, the last backup and delete dates and the backup location, plus key, group,
 * value and color columns.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupAssessment;

/// <summary>
/// Defines the <see cref="OrphanedVMs" />
/// </summary>
[ReportEntity("9a62bcc1-470c-47b8-b90c-11c5f5767210", @"dsData", @"OutputTableName")]
public class OrphanedVMs
{
    [Column(@"section_id")]
    public int? section_id { get; set; }

    [Column(@"row_id")]
    public Guid? row_id { get; set; }

    /// <summary>
    /// The server id column here is bp_server_id but the name column is bs_name, unlike
    /// ImmutableWorkloads, which pairs bp_server_id with bp_server_name, so queries must supply
    /// these exact names.
    /// </summary>
    [Column(@"bp_server_id")]
    public long? bp_server_id { get; set; }

    [Column(@"bs_name")]
    public string? bs_name { get; set; }

    [Column(@"vm_uid")]
    public Guid? vm_uid { get; set; }

    [Column(@"vm_name")]
    public string? vm_name { get; set; }

    [Column(@"available_restore_count")]
    public int? available_restore_count { get; set; }

    [Column(@"bak_type")]
    public string? bak_type { get; set; }

    [Column(@"last_backup_date", TypeName = "datetime")]
    public DateTime? last_backup_date { get; set; }

    [Column(@"delete_date", TypeName = "datetime")]
    public DateTime? delete_date { get; set; }

    [Column(@"backup_location")]
    public string? backup_location { get; set; }

    [Column(@"key")]
    public string? key { get; set; }

    [Column(@"group")]
    public string? group { get; set; }

    [Column(@"value")]
    public int? value { get; set; }

    [Column(@"color")]
    public string? color { get; set; }
}
