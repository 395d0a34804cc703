/*
 * Maps a proxy row of monitor.BpProxy, identified by a single long Id rather than the
 * Uid-plus-server pair the job tables use. Uid and BpServerId are both nullable here, so a proxy
 * row may lack either one. The row also records concurrency limits, transport mode and
 * availability settings.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpProxy", Schema = "monitor")]
public class BpProxy
{
    [System.ComponentModel.DataAnnotations.Key]
    [Column("id")]
    public long Id { get; set; }

    [Column("uid")] public Guid? Uid { get; set; }

    [Column("bp_server_id")] public long? BpServerId { get; set; }

    [Column("version")] 
    [System.ComponentModel.DataAnnotations.StringLength(256)]
    public string? Version { get; set; }

    [Column("type")] public int? Type { get; set; }

    [Column("state")] public int? State { get; set; }

    /// <summary>
    /// The current and maximum concurrent job counts are separate nullable ints, so a reader
    /// comparing them has to handle either one being null.
    /// </summary>
    [Column("cur_number_concurrent_job")] public int? CurNumberConcurrentJob { get; set; }

    [Column("max_number_concurrent_job")] public int? MaxNumberConcurrentJob { get; set; }

    [Column("out_of_date")] public bool? OutOfDate { get; set; }

    [Column("transport_mode")] public int? TransportMode { get; set; }

    [Column("backup_host_name")] 
    [System.ComponentModel.DataAnnotations.StringLength(256)]
    public string? BackupHostName { get; set; }

    [Column("memory_size_bytes")] public long? MemorySizeBytes { get; set; }

    [Column("disabled")] public bool? Disabled { get; set; }

    [Column("chassis_type")] public int? ChassisType { get; set; }

    [Column("is_auto_detect_datastores")] public bool? IsAutoDetectDatastores { get; set; }

    [Column("throttling_enabled")] public bool? ThrottlingEnabled { get; set; }

    [Column("failover_to_nbd_allowed")] public bool? FailoverToNbdAllowed { get; set; }

    [Column("host_uid")] public Guid? HostUid { get; set; }

    [Column("is_available")] public bool? IsAvailable { get; set; }

    /// <summary>
    /// Id is both the primary key and the foreign key to Entity, so each proxy's Id has to match
    /// the key of an Entity row.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey(nameof(Id))]
    public virtual Entity? Entity { get; set; }

    public virtual BpBackupServer? BpBackupServer { get; set; }
}
