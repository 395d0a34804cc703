/*
 * Represents one row of a restore activity listing, joining session-level fields such as the
 * restored object, session type and initiator with per-item fields such as the item's name,
 * destination, type, size and state. Start and end times are carried both as full datetime values
 * and as separate date and time parts. Each property is nullable and bound to its column by a
 * Column attribute.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupAssessment;

/// <summary>
/// Defines the <see cref="RestoreOperatorActivity" />
/// </summary>
[ReportEntity("3e8443ad-4000-41ca-b5f7-19598b25a230", @"dsData", @"OutputTableName")]
public class RestoreOperatorActivity
{
    [Column(@"section_id")]
    public int? section_id { get; set; }

    [Column(@"row_id")]
    public Guid? row_id { get; set; }

    [Column(@"bp_server_id")]
    public long? bp_server_id { get; set; }

    [Column(@"bp_server_name")]
    public string? bp_server_name { get; set; }

    [Column(@"restore_session_uid")]
    public Guid? restore_session_uid { get; set; }

    [Column(@"restored_object")]
    public string? restored_object { get; set; }

    /// <summary>
    /// The column is spelled cummulative_restore_state, and the result column must use that exact
    /// spelling for the value to bind.
    /// </summary>
    [Column(@"cummulative_restore_state")]
    public string? cummulative_restore_state { get; set; }

    [Column(@"restore_point_date", TypeName = "datetime")]
    public DateTime? restore_point_date { get; set; }

    /// <summary>
    /// restore_point_age is a long with no unit stated here, and the class does not compute it from
    /// restore_point_date.
    /// </summary>
    [Column(@"restore_point_age")]
    public long? restore_point_age { get; set; }

    [Column(@"session_type")]
    public string? session_type { get; set; }

    [Column(@"initiator")]
    public string? initiator { get; set; }

    [Column(@"restored_item_uid")]
    public Guid? restored_item_uid { get; set; }

    [Column(@"restored_item_name")]
    public string? restored_item_name { get; set; }

    [Column(@"restored_item_destination")]
    public string? restored_item_destination { get; set; }

    [Column(@"restored_item_type")]
    public string? restored_item_type { get; set; }

    [Column(@"restored_item_size")]
    public long? restored_item_size { get; set; }

    [Column(@"restored_item_restore_state")]
    public string? restored_item_restore_state { get; set; }

    [Column(@"restore_item_start_time", TypeName = "datetime")]
    public DateTime? restore_item_start_time { get; set; }

    [Column(@"item")]
    public int? item { get; set; }

    /// <summary>
    /// dt_start_date and dt_start_time, like their dt_end counterparts, are filled independently of
    /// dt_start, and the class does not split the full value itself.
    /// </summary>
    [Column(@"dt_start", TypeName = "datetime")]
    public DateTime? dt_start { get; set; }

    [Column(@"dt_start_date")]
    public DateOnly? dt_start_date { get; set; }

    [Column(@"dt_start_time")]
    public TimeSpan? dt_start_time { get; set; }

    [Column(@"dt_end", TypeName = "datetime")]
    public DateTime? dt_end { get; set; }

    [Column(@"dt_end_date")]
    public DateOnly? dt_end_date { get; set; }

    [Column(@"dt_end_time")]
    public TimeSpan? dt_end_time { get; set; }

    [Column(@"restore_reason")]
    public string? restore_reason { get; set; }

    [Column(@"antivirus_name")]
    public string? antivirus_name { get; set; }

    [Column(@"antivirus_checking_result")]
    public string? antivirus_checking_result { get; set; }

    /// <summary>
    /// rtbf_script and the antivirus columns are plain strings, passed through unchanged.
    /// </summary>
    [Column(@"rtbf_script")]
    public string? rtbf_script { get; set; }

    [Column(@"key")]
    public string? key { get; set; }

    [Column(@"group")]
    public string? group { get; set; }

    [Column(@"value")]
    public int? value { get; set; }

    [Column(@"color")]
    public string? color { get; set; }
}
