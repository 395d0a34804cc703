/*
 * Maps one row of the monitor.BpRestorePoint table to an entity through EF Core data annotations,
 * tying each property to a snake_case column. Every column except uid and bp_server_id is
 * nullable, so rows with missing values still load. BpServerId is the foreign key of the BpServer
 * navigation. The other navigations link the point to its backup, its per-VM restore points and
 * its agent and object restore points.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpRestorePoint", Schema = "monitor")]
public class BpRestorePoint
{
    [Column("uid")]
    public Guid Uid { get; set; }

    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("job_session_uid")]
    public Guid? JobSessionUid { get; set; }

    /// <summary>
    /// Stored as datetime, which holds no offset or DateTimeKind, so a value read back has Kind
    /// Unspecified and callers must treat it as UTC themselves.
    /// </summary>
    [Column("backup_date_utc", TypeName = "datetime")]
    public DateTime? BackupDateUtc { get; set; }

    [Column("backup_size")]
    public long? BackupSize { get; set; }

    [Column("compression_ratio")]
    public double? CompressionRatio { get; set; }

    [Column("decompression_ratio")]
    public double? DecompressionRatio { get; set; }

    /// <summary>
    /// StringLength caps the path at 1024 characters for annotation validation and for the column
    /// size EF Core derives.
    /// </summary>
    [StringLength(1024)]
    [Column("file_path")]
    public string? FilePath { get; set; }

    [Column("vm_restore_points")]
    public int? VmRestorePoints { get; set; }

    [Column("delete_time", TypeName = "datetime")]
    public DateTime? DeleteTime { get; set; }

    [Column("gfs_period_type")]
    public int? GfsPeriodType { get; set; }

    [Column("removal_date_utc", TypeName = "datetime")]
    public DateTime? RemovalDateUtc { get; set; }

    [Column("backup_uid")]
    public Guid? BackupUid { get; set; }

    [Column("is_incremental")]
    public bool? IsIncremental { get; set; }

    [Column("repo_extent_id")]
    public Guid? RepoExtentId { get; set; }

    [Column("external_content_mode")]
    public int? ExternalContentMode { get; set; }

    [Column("immutable_till_utc", TypeName = "datetime")]
    public DateTime? ImmutableTillUtc { get; set; }

    [Column("is_shadow")]
    public bool? IsShadow { get; set; }

    [Column("is_ultra_shadow")]
    public bool? IsUltraShadow { get; set; }

    /// <summary>
    /// Setting BpServerId and loading BpServer must refer to the same server row. null! only
    /// silences nullable warnings, and the property stays null until it is loaded or assigned.
    /// </summary>
    [ForeignKey(nameof(BpServerId))]
    public virtual Backup.BpBackupServer BpServer { get; set; } = null!;

    public virtual BpBackup BpBackup { get; set; } = null!;

    public virtual ICollection<BpVmRestorePoint> BpVmRestorePoints { get; set; } = null!;

    public virtual BpAgentRestorePoint BpAgentRestorePoint { get; set; } = null!;

    public virtual BpObjectRestorePoint BpObjectRestorePoint { get; set; } = null!;
}
