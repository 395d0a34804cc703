/*
 * Records how one best-practice check stands on one backup server. It holds a status code and its
 * display text, a note and the time of the last change, and links to both the catalog entry and
 * the server.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.Monitor.PublicCloud;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Monitor.Alarms;
using Cyleno.Reporter.Entities.Reporter.GeoData;

namespace Cyleno.Reporter.Entities.Monitor.Backup;

/// <summary>
/// PrimaryKey orders the composite key as Uid then BpServerId. The same Uid can appear under
/// different servers but once per server, so (u1, 5) and (u1, 7) can coexist but a second (u1, 5)
/// cannot.
/// </summary>
[PrimaryKey(nameof(Uid), nameof(BpServerId))]
[Table("BpBestPracticeStatus", Schema = "monitor")]
public class BpBestPracticeStatus
{
    [Key, Column("uid")]
    public Guid Uid { get; set; }
    [Key, Column("bp_server_id")]
    public long BpServerId { get; set; }
    [Column("note")]
    public string? Note { get; set; }
    [Column("status")]
    public int? Status { get; set; }
    [Column("status_display_name"), StringLength(256)]
    public string? StatusDisplayName { get; set; }
    [Column("status_change_time")]
    public DateTime? StatusChangeTime { get; set; }
    /// <summary>
    /// BestPracticeId is not part of the key, so the key itself does not stop two rows on one
    /// server from pointing at the same catalog entry.
    /// </summary>
    [Column("best_practice_id")]
    public int BestPracticeId { get; set; }

    /// <summary>
    /// The null! initializers only silence nullable warnings. Both navigations are still null until
    /// EF loads or a caller sets them.
    /// </summary>
    public virtual BpBestPracticeList BpBestPracticeTemplate { get; set; } = null!;
    public virtual BpBackupServer BpBackupServer { get; set; } = null!;
}
