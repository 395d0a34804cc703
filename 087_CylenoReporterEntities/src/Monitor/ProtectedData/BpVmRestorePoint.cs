/*
 * Maps the monitor.BpVmRestorePoint table, a per-VM entry keyed by uid together with bp_server_id.
 * It ties a VM (VmUid) to a restore point (RestorePointUid), and both are nullable. It reaches the
 * backup server through an explicit ForeignKey on BpServerId, and also navigates to BpVm and
 * BpRestorePoint.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpVmRestorePoint", Schema = "monitor")]
public class BpVmRestorePoint
{
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("restore_point_uid")]
    public Guid? RestorePointUid { get; set; }

    [Column("vm_uid")]
    public Guid? VmUid { get; set; }

    /// <summary>
    /// Declared nvarchar(max) with no StringLength, so names of any length are stored.
    /// </summary>
    [Column("vm_name", TypeName = "nvarchar(max)")]
    public string? VmName { get; set; }

    [Column("delete_time", TypeName = "datetime")]
    public DateTime? DeleteTime { get; set; }

    [Column("is_vapp")]
    public bool? IsVapp { get; set; }

    [Column("id_to_match_job_session")]
    public Guid? IdToMatchJobSession { get; set; }

    [Column("original_vm_restore_point_id")]
    public Guid? OriginalVmRestorePointId { get; set; }

    [Column("completion_time", TypeName = "datetime")]
    public DateTime? CompletionTime { get; set; }

    [Column("algorithm")]
    public int? Algorithm { get; set; }

    [Column("snapshot_id")]
    public Guid? SnapshotId { get; set; }

    /// <summary>
    /// Both sizes are nullable longs, and long division truncates: 500 / 1000 gives 0, so cast to
    /// double for a ratio and guard against zero, which throws.
    /// </summary>
    [Column("original_size")]
    public long? OriginalSize { get; set; }

    [Column("source_size")]
    public long? SourceSize { get; set; }

    [ForeignKey(nameof(BpServerId))]
    public virtual BpBackupServer BpBackupServer { get; set; } = null!;

    public virtual BpVm BpVm { get; set; } = null!;

    public virtual BpRestorePoint BpRestorePoint { get; set; } = null!;
}
