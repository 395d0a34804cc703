/*
 * Maps a run of a policy from the monitor.BpExpPolicySession table, with timing, state, result,
 * throughput figures and a failure message. It declares no navigation properties, so it links to
 * its server and policy only through its plain id columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.PublicCloud;

[Table("BpExpPolicySession", Schema = "monitor")]
public class BpExpPolicySession
{
    [Key, Column("id")]
    public long Id { get; set; }

    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Required]
    [Column("uid")]
    public string Uid { get; set; } = null!;

    /// <summary>
    /// The policy is referenced by a required string, not by a typed foreign key.
    /// </summary>
    [Required]
    [Column("policy_id")]
    public string PolicyId { get; set; } = null!;

    [Column("infrastructure_id")]
    public string? InfrastructureId { get; set; }

    /// <summary>
    /// TypeName forces the datetime column type instead of the provider's default mapping for
    /// DateTime.
    /// </summary>
    [Column("start_time_utc", TypeName = "datetime")]
    public DateTime? StartTimeUtc { get; set; }

    [Column("end_time_utc", TypeName = "datetime")]
    public DateTime? EndTimeUtc { get; set; }

    [Column("state")]
    public int? State { get; set; }

    [Column("result")]
    public int? Result { get; set; }

    [Column("policy_display_name")]
    public string? PolicyDisplayName { get; set; }

    [Column("last_run_transferred_data_bytes")]
    public long? LastRunTransferredDataBytes { get; set; }

    [Column("last_run_processing_rate_bytes_per_second")]
    public long? LastRunProcessingRateBytesPerSecond { get; set; }

    [Column("failure_message")]
    public string? FailureMessage { get; set; }
}
