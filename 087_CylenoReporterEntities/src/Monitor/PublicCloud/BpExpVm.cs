/*
 * Maps a VM from the monitor.BpExpVm table, with its identifiers, IP address text, size, region
 * and last protection time. Like the policy, it shares its primary key with a BpExpObject row, and
 * it also lists the related BpVm rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;

namespace Cyleno.Reporter.Entities.Monitor.PublicCloud;

[Table("BpExpVm", Schema = "monitor")]
public class BpExpVm
{
    [Key, Column("id")]
    public long Id { get; set; }

    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Required]
    [Column("uid")]
    public string Uid { get; set; } = null!;

    [Column("infrastructure_id")]
    public string? InfrastructureId { get; set; }

    [Column("ip_addresses")]
    public string? IpAddresses { get; set; }

    [Column("last_protection", TypeName = "datetime")]
    public DateTime? LastProtection { get; set; }

    [Column("size")]
    public long? Size { get; set; }

    [Column("display_name")]
    public string? DisplayName { get; set; }

    [Column("region")]
    public string? Region { get; set; }

    [Column("display_uid")]
    public string? DisplayUid { get; set; }

    [ForeignKey("BpServerId")]
    public virtual BpBackupServer BpBackupServer { get; set; } = null!;

    /// <summary>
    /// ForeignKey("Id") reuses the primary key as the link, so the VM and its BpExpObject always
    /// carry the same id.
    /// </summary>
    [ForeignKey("Id")]
    public virtual BpExpObject BpExpObject { get; set; } = null!;

    public virtual ICollection<BpVm> BpVms { get; set; } = null!;
}
