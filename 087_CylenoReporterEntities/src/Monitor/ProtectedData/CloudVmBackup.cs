/*
 * Maps the monitor.RestCloudVMBackups table with no Column attributes, so each property name is
 * used as its column name, and BackupUid alone is the key. BackupServerId and RepositoryId are the
 * only non-nullable numbers. The BpBackupServer navigation is nullable and has no ForeignKey
 * attribute, so its link column is not set in this class.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[System.ComponentModel.DataAnnotations.Schema.Table("RestCloudVMBackups", Schema = "monitor")]
public class CloudVmBackup
{
    [Key]
    public Guid BackupUid { get; set; }
    public Guid? CloudVmUidInVbr { get; set; }
    public Guid? JobUid { get; set; }

    [StringLength(256)]
    public string? JobName { get; set; }
    public int? JobType { get; set; }
    public long? TotalRestorePointSizeBytes { get; set; }
    public long? LatestRestorePointSizeBytes { get; set; }
    public int? RestorePoints { get; set; }

    /// <summary>
    /// A datetime column carries no offset, so the value reads back with Kind Unspecified.
    /// </summary>
    [Column(TypeName = "datetime")]
    public DateTime? LastProtectedDate { get; set; }
    public long BackupServerId { get; set; }
    public string? RepositoryName { get; set; }
    public short? RepositoryType { get; set; }
    public long RepositoryId { get; set; }
    public Guid? RepositoryUidInVbr { get; set; }

    public virtual Backup.BpBackupServer? BpBackupServer { get; set; }
}
