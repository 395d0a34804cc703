/*
 * Maps a monitor.BpSessionTask row keyed by Uid and BpServerId. JobSessionUid is required, so each
 * task names its job session. The row holds source and target proxy settings, load and size
 * counters, and raw text such as StorageInfo and FileProxyIds for callers to interpret. Four
 * navigations link it to its session, its VM, its plugin entity and the separate fail-info row.
 */
using Cyleno.Reporter.Entities.Monitor.ProtectedData;

namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpSessionTask", Schema = "monitor")]
public class BpSessionTask
{
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("job_session_uid")]
    public Guid JobSessionUid { get; set; }

    [Column("vm_uid")]
    public Guid? VmUid { get; set; }

    [Column("src_proxy_uid")]
    public Guid? SrcProxyUid { get; set; }

    [Column("src_failover_tonbd_reported")]
    public bool? SrcFailoverTonbdReported { get; set; }

    [Column("src_transport_mode")]
    public short? SrcTransportMode { get; set; }

    [Column("target_proxy_uid")]
    public Guid? TargetProxyUid { get; set; }

    [Column("target_failover_tonbd_reported")]
    public bool? TargetFailoverTonbdReported { get; set; }

    [Column("target_transport_mode")]
    public short? TargetTransportMode { get; set; }

    [Column("start_time", TypeName = "datetime")]
    public DateTime? StartTime { get; set; }

    [Column("duration")]
    public int? Duration { get; set; }

    [Column("transferred")]
    public long? Transferred { get; set; }

    [Column("status")]
    public short? Status { get; set; }

    [Column("vm_cbt_failure")]
    public bool? VmCbtFailure { get; set; }

    [Column("algorithm")]
    public short? Algorithm { get; set; }

    [Column("failure_message")]
    [StringLength(1024)]
    public string FailureMessage { get; set; }

    [Column("source_load")]
    public int? SourceLoad { get; set; }

    [Column("network_load")]
    public int? NetworkLoad { get; set; }

    [Column("proxy_load")]
    public int? ProxyLoad { get; set; }

    [Column("target_load")]
    public int? TargetLoad { get; set; }

    [Column("total_vm_size")]
    public long? TotalVmSize { get; set; }

    [Column("processing_rate")]
    public long? ProcessingRate { get; set; }

    [Column("read_size")]
    public long? ReadSize { get; set; }

    [Column("processed_used_size")]
    public long? ProcessedUsedSize { get; set; }

    [Column("total_objects")]
    public int? TotalObjects { get; set; }

    [Column("processed_objects")]
    public int? ProcessedObjects { get; set; }

    /// <summary>
    /// StorageInfo is a database xml column exposed as an unparsed string.
    /// </summary>
    [Column("storage_info", TypeName = "xml")]
    public string StorageInfo { get; set; }

    /// <summary>
    /// VmName allows up to 2000 characters, well above the 256-character names used by other
    /// entities in this namespace.
    /// </summary>
    [Column("vm_name")]
    [StringLength(2000)]
    public string VmName { get; set; }

    [Column("parent_session_id")]
    public Guid? ParentSessionId { get; set; }

    [Column("id_to_match_vm_restore_point")]
    public Guid? IdToMatchVmRestorePoint { get; set; }

    /// <summary>
    /// FileProxyIds is free text with no declared length, and its layout is not defined in this
    /// class.
    /// </summary>
    [Column("file_proxy_ids")]
    public string FileProxyIds { get; set; }

    [Column("delete_time", TypeName = "datetime")]
    public DateTime? DeleteTime { get; set; }


    /// <summary>
    /// Unlike the other three navigations, this one is not virtual, so a lazy-loading proxy cannot
    /// fill it. Load it with Include or through tracked entities.
    /// </summary>
    public BpJobSession BpJobSession { get; set; }

    public virtual BpVm BpVm { get; set; }

    public virtual BpEpPluginDbEntity BpEpPluginDbEntity { get; set; }

    public virtual BpSessionTaskFailsInfo BpSessionTaskFailsInfo { get; set; }
}
