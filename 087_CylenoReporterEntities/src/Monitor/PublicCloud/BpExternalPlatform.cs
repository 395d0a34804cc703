/*
 * Maps an external platform from the monitor.BpExternalPlatform table, keyed by uid and server id,
 * with a display name, timestamps and platform identifiers. Its navigations reach the backup
 * server, the objects on the platform, a job and a VM.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;

namespace Cyleno.Reporter.Entities.Monitor.PublicCloud;

[Table("BpExternalPlatform", Schema = "monitor")]
public class BpExternalPlatform
{
    /// <summary>
    /// Creating the set here means a new platform can take objects through Add at once, unlike the
    /// null! navigations below.
    /// </summary>
    public BpExternalPlatform()
    {
        BpExpObject = new HashSet<BpExpObject>();
    }

    [Key, Column("uid")]
    public Guid Uid { get; set; }

    [Key, Column("bp_server_id")]
    public long BpServerId { get; set; }

    /// <summary>
    /// An int column outside the key; BpExpObject.PlatformId is also an int, while this class's key
    /// uses a Guid.
    /// </summary>
    [Column("id")]
    public int Id { get; set; }

    [Column("creation_time", TypeName = "datetime")]
    public DateTime CreationTime { get; set; }

    [Column("update_time", TypeName = "datetime")]
    public DateTime? UpdateTime { get; set; }

    [Column("delete_time", TypeName = "datetime")]
    public DateTime? DeleteTime { get; set; }

    [Column("platform_id")]
    public Guid PlatformId { get; set; }

    [Column("display_name")]
    [StringLength(256)]
    public string DisplayName { get; set; } = null!;

    [Column("platform_task")]
    public Guid? PlatformTask { get; set; }

    [ForeignKey("BpServerId")]
    public virtual BpBackupServer BpServer { get; set; } = null!;

    public virtual ICollection<BpExpObject> BpExpObject { get; set; }
    public virtual BpJob BpJob { get; set; } = null!;
    public virtual BpVm BpVm { get; set; } = null!;
}
