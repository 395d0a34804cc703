/*
 * Maps one VM's part of a policy run from the monitor.BpExpVmPolicySession table, with timing,
 * state, result, throughput and a failure message. It links to the backup server through
 * BpServerId. It also shares its primary key with a BpExpObject row, the same way the policy and
 * VM classes do.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.PublicCloud;

[Table("BpExpVmPolicySession", Schema = "monitor")]
public class BpExpVmPolicySession
{
    [Key, Column("id")]
    public long Id { get; set; }

    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Required]
    [Column("uid")]
    public string Uid { get; set; } = null!;

    /// <summary>
    /// The parent session is held as a required string id, with no navigation declared for it.
    /// </summary>
    [Required]
    [Column("policy_session_id")]
    public string PolicySessionId { get; set; } = null!;

    [Column("infrastructure_id")]
    public string? InfrastructureId { get; set; }

    [Column("start_time_utc", TypeName = "datetime")]
    public DateTime? StartTimeUtc { get; set; }

    [Column("end_time_utc", TypeName = "datetime")]
    public DateTime? EndTimeUtc { get; set; }

    [Column("state")]
    public int? State { get; set; }

    [Column("result")]
    public int? Result { get; set; }

    /// <summary>
    /// Non-nullable Guid, unlike the other non-key columns, so a database NULL here cannot be
    /// loaded into this property.
    /// </summary>
    [Column("virtual_machine_id")]
    public Guid VirtualMachineId { get; set; }

    [Column("failure_message")]
    public string? FailureMessage { get; set; }

    [Column("processing_rate_bytes_per_second")]
    public long? ProcessingRateBytesPerSecond { get; set; }

    [Column("transferred_data_bytes")]
    public long? TransferredDataBytes { get; set; }

    [ForeignKey("BpServerId")]
    public virtual BpBackupServer BpServer { get; set; } = null!;

    [ForeignKey("Id")]
    public virtual BpExpObject BpExpObject { get; set; } = null!;
}
