/*
 * Maps a plugin host from the monitor.BpEpPlugin table, with its host name, identifiers, address,
 * version and platform fields. Its navigations reach the base entity, the backup server, plugin
 * host info, an agent view of the same plugin, database-entity links and a protected-group link.
 * The class is data only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpEpPlugin", Schema = "monitor")]
public class BpEpPlugin
{
    /// <summary>
    /// Unlike most tables here, the key is the single long Id, and BpServerId below is an ordinary
    /// nullable column.
    /// </summary>
    [Key, Column("id")]
    public long Id { get; set; }

    [Column("uid")]
    public Guid? Uid { get; set; }

    /// <summary>
    /// Nullable, so a plugin row can exist without any server id.
    /// </summary>
    [Column("bp_server_id")]
    public long? BpServerId { get; set; }

    /// <summary>
    /// Declared non-nullable with null!, so under nullable reference types the ORM treats host_name
    /// as required, and StringLength caps it at 512 characters.
    /// </summary>
    [Column("host_name")]
    [StringLength(512)]
    public string HostName { get; set; } = null!;

    [Column("host_uid")]
    public Guid? HostUid { get; set; }

    [Column("b_object_id")]
    public Guid? BObjectId { get; set; }

    [Column("bios_id")]
    public Guid? BiosId { get; set; }

    [Column("ip_address")]
    public string? IpAddress { get; set; }

    [Column("version")]
    public string? Version { get; set; }

    [Column("platform")]
    public int? Platform { get; set; }

    [Column("platform_id")]
    public Guid? PlatformId { get; set; }

    [Column("plugin_platform")]
    public int? PluginPlatform { get; set; }

    [Column("plugin_platform_id")]
    public Guid? PluginPlatformId { get; set; }

    public virtual Entity Entity { get; set; } = null!;
    public virtual BpBackupServer BpBackupServer { get; set; } = null!;
    public virtual BpPluginHostInfo BpPluginHostInfo { get; set; } = null!;
    public virtual BpAgent PluginAsAgent { get; set; } = null!;

    /// <summary>
    /// Initialized to null!, so this collection is null on a new instance until assigned or loaded.
    /// </summary>
    public virtual ICollection<BpEpPluginToDbEntityLink> BpEpPluginToDbEntityLinks { get; set; } = null!;
    public virtual BpAgentToProtectedGroup BpAgentToProtectedGroup { get; set; } = null!;
}
