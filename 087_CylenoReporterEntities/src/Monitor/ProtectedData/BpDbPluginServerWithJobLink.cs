/*
 * Maps the monitor.BpDbPluginServerWithJobLink table, which ties a database plugin server to a job
 * on one backup server. The row keeps a nullable delete time and navigations to the host info, the
 * job and the backups that refer to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpDbPluginServerWithJobLink", Schema = "monitor")]
public class BpDbPluginServerWithJobLink
{
    [Key, Column("uid")]
    public Guid Uid { get; set; }

    [Key, Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("server_uid")]
    public Guid? ServerUid { get; set; }

    [Column("job_uid")]
    public Guid? JobUid { get; set; }

    [Column("delete_time", TypeName = "datetime")]
    public DateTime? DeleteTime { get; set; }

    /// <summary>
    /// All three navigations use null!, so they stay null until the ORM loads them or code sets
    /// them.
    /// </summary>
    public virtual BpPluginHostInfo BpPluginHostInfo { get; set; } = null!;
    public virtual BpJob BpJob { get; set; } = null!;
    public virtual ICollection<BpBackup> BpBackups { get; set; } = null!;
}
