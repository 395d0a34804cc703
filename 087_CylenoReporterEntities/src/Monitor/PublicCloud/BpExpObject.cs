/*
 * Maps the monitor.BpExpObject table, a base record keyed by a long id. The policy, VM and VM
 * policy session rows attach to it by sharing that same id. It records the server, platform,
 * creation, update and delete times, and one-to-one navigations to each kind of attached record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.PublicCloud;

[Table("BpExpObject", Schema = "monitor")]
public class BpExpObject
{
    /// <summary>
    /// Only the enum value collection is created here, so it is empty and ready for Add on a new
    /// instance, while the reference navigations stay null.
    /// </summary>
    public BpExpObject()
    {
        BpExpEnumValue = new HashSet<BpExpEnumValue>();
    }

    [Key, Column("id")]
    public long Id { get; set; }

    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    /// <summary>
    /// An int, not nullable, so every object row needs a platform id value.
    /// </summary>
    [Column("platform_id")]
    public int PlatformId { get; set; }

    [Column("creation_time", TypeName = "datetime")]
    public DateTime CreationTime { get; set; }

    [Column("update_time", TypeName = "datetime")]
    public DateTime? UpdateTime { get; set; }

    [Column("delete_time", TypeName = "datetime")]
    public DateTime? DeleteTime { get; set; }

    [ForeignKey("BpServerId")]
    public virtual BpBackupServer BpServer { get; set; } = null!;

    /// <summary>
    /// Each of these references is filled only for the kind of record that shares this object's Id.
    /// </summary>
    public virtual BpExternalPlatform Platform { get; set; } = null!;
    public virtual BpExpPolicy BpExpPolicy { get; set; } = null!;
    public virtual BpExpVm BpExpVm { get; set; } = null!;
    public virtual BpExpFileshare BpExpFileshare { get; set; } = null!;
    public virtual BpExpDatabase BpExpDatabase { get; set; } = null!;
    public virtual BpExpVmPolicySession BpExpVmPolicySession { get; set; } = null!;

    public virtual ICollection<BpExpEnumValue> BpExpEnumValue { get; set; }
}
