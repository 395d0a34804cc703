/*
 * Maps the monitor.BpVmInBackup table, one VM-in-backup entry keyed by uid together with
 * bp_server_id. backup_uid is non-nullable while vm_uid is nullable, so an entry may lack a VM.
 * IsVm and IsLicensed are nullable bools, so tests should compare with == true.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.PublicCloud;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpVmInBackup", Schema = "monitor")]
public class BpVmInBackup
{
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Column("backup_uid")]
    public Guid BackupUid { get; set; }

    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("vm_uid")]
    public Guid? VmUid { get; set; }

    [Column("available_restore_count")]
    public int? AvailableRestoreCount { get; set; }

    [Column("first_backup_date", TypeName = "datetime")]
    public DateTime? FirstBackupDate { get; set; }

    [Column("last_backup_date", TypeName = "datetime")]
    public DateTime? LastBackupDate { get; set; }

    /// <summary>
    /// Kept in an xml-typed column but exposed as a raw string, so parsing is left to callers, and
    /// the database rejects text that is not well-formed XML on write.
    /// </summary>
    [Column("applicationsInfo", TypeName = "xml")]
    public string? ApplicationsInfo { get; set; }

    [Column("is_vm")]
    public bool? IsVm { get; set; }

    [Column("snapshot_id")]
    public Guid? SnapshotId { get; set; }

    [Column("is_licensed")]
    public bool? IsLicensed { get; set; }

    [ForeignKey(nameof(BpServerId))]
    public virtual BpBackupServer BpServer { get; set; } = null!;

    public virtual BpVm BpVm { get; set; } = null!;

    public virtual BpBackup BpBackup { get; set; } = null!;

    public virtual BpPlatformSnapshot BpPlatformSnapshot { get; set; } = null!;
}
