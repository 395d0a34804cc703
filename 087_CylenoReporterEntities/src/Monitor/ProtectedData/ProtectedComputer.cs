/*
 * Maps the monitor.RestProtectedComputers table. Without Column attributes, each property name
 * doubles as its column name, and BackupUid alone is the key. It has the same job and repository
 * fields as CloudVmBackup, adds used and provisioned source sizes, and has BackupServerId and
 * RepositoryId as its only non-nullable numbers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("RestProtectedComputers", Schema = "monitor")]
public class ProtectedComputer
{
    [Key]
    public Guid BackupUid { get; set; }
    
    public string? Name { get; set; }
    
    public Guid? ComputerUidInVbr { get; set; }
    
    public Guid? JobUid { get; set; }
    /// <summary>
    /// Only JobName has a StringLength bound, while Name and RepositoryName are left unbounded.
    /// </summary>
    [StringLength(256)]
    public string? JobName { get; set; }
    
    public int? JobType { get; set; }
    public long? UsedSourceSizeBytes { get; set; }
    public long? ProvisionedSourceSizeBytes { get; set; }
    
    public long? TotalRestorePointSizeBytes { get; set; }
    public long? LatestRestorePointSizeBytes { get; set; }
    public int? RestorePoints { get; set; }

    [Column(TypeName = "datetime")]
    public DateTime? LastProtectedDate { get; set; }
    public long BackupServerId { get; set; }
    public string? RepositoryName { get; set; }
    
    public short? RepositoryType { get; set; }
    public long RepositoryId { get; set; }
    public Guid? RepositoryUidInVbr { get; set; }

    /// <summary>
    /// Declared non-null with null!, unlike CloudVmBackup's nullable navigation, so it reads null
    /// until loaded even though its type says otherwise.
    /// </summary>
    public virtual Backup.BpBackupServer BackupServer { get; set; } = null!;
}
