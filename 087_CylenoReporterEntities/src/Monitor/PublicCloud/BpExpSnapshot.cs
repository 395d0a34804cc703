/*
 * Maps a snapshot from the monitor.BpExpSnapshot table, keyed by a long id, with its policy,
 * infrastructure, VM and proxy identifiers stored as strings. It has no navigation properties, so
 * every link to other tables is a plain column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;

namespace Cyleno.Reporter.Entities.Monitor.PublicCloud;

[Table("BpExpSnapshot", Schema = "monitor")]
public class BpExpSnapshot
{
    [Key, Column("id")]
    public long Id { get; set; }

    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    /// <summary>
    /// Uid and PolicyId are both Required, while every other non-key column may be null.
    /// </summary>
    [Required]
    [Column("uid")]
    public string Uid { get; set; } = null!;

    [Required]
    [Column("policy_id")]
    public string PolicyId { get; set; } = null!;

    [Column("infrastructure_id")]
    public string? InfrastructureId { get; set; }

    [Column("infrastructure_id_or_null")]
    public string? InfrastructureIdOrNull { get; set; }

    [Column("vm_id_or_null")]
    public string? VmIdOrNull { get; set; }

    [Column("is_independent_snapshot")]
    public bool? IsIndependentSnapshot { get; set; }

    [Column("proxy_uid")]
    public string? ProxyUid { get; set; }

    [Column("creation_time_utc", TypeName = "datetime")]
    public DateTime? CreationTimeUtc { get; set; }

    [Column("display_name")]
    public string? DisplayName { get; set; }
}
