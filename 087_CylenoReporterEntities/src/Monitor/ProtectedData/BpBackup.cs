/*
 * Maps a backup record from the monitor.BpBackup table, holding sizes, point counts, job,
 * repository and policy references for one backup on one backup server. Its many navigations tie
 * it to the server, job, repository, restore points, replica points, NAS and tape storage, a
 * policy and a database-plugin link. It can also point to an original backup and list its own
 * copies. No members contain logic; all data moves through the ORM.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.PublicCloud;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpBackup", Schema = "monitor")]
public class BpBackup
{
    /// <summary>
    /// The key is the pair Uid and BpServerId, so two servers may report backups with the same uid.
    /// </summary>
    [Key, Column("uid")]
    public Guid Uid { get; set; }

    [Key, Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("repository_id")]
    public long? RepositoryId { get; set; }

    [Column("job_uid")]
    public Guid? JobUid { get; set; }

    [Column("name")]
    [StringLength(256)]
    public string? Name { get; set; }

    [Column("full_size")]
    public long? FullSize { get; set; }

    [Column("incremental_size")]
    public long? IncrementalSize { get; set; }

    [Column("is_replica")]
    public bool? IsReplica { get; set; }

    [Column("full_points_count")]
    public int? FullPointsCount { get; set; }

    [Column("incremental_points_count")]
    public int? IncrementalPointsCount { get; set; }

    [Column("job_type")]
    public int? JobType { get; set; }

    [Column("repository_uid")]
    public Guid? RepositoryUid { get; set; }

    [Column("platform_id")]
    public Guid? PlatformId { get; set; }

    [Column("backup_policy_tag")]
    public string? BackupPolicyTag { get; set; }

    [Column("backup_policy_name")]
    public string? BackupPolicyName { get; set; }

    [Column("target_type")]
    public int? TargetType { get; set; }

    [Column("original_uid")]
    public Guid? OriginalUid { get; set; }

    [Column("platform")]
    public int? Platform { get; set; }

    [Column("job_target_host_id")]
    public Guid? JobTargetHostId { get; set; }

    /// <summary>
    /// Id is an ordinary nullable column, not part of the key, even though it shares its name with
    /// the key of other tables.
    /// </summary>
    [Column("id")]
    public long? Id { get; set; }

    /// <summary>
    /// ForeignKey names BpServerId as the column that points to the backup server, so this
    /// navigation reuses half of the composite key.
    /// </summary>
    [ForeignKey("BpServerId")]
    public virtual BpBackupServer BpServer { get; set; } = null!;

    /// <summary>
    /// Collections are initialized to null!, not to empty sets, so on a new instance they are null
    /// and calling Add on them throws until they are assigned or loaded.
    /// </summary>
    public virtual ICollection<BpVmInBackup> BpVmInBackups { get; set; } = null!;
    public virtual ICollection<BpRestorePoint> BpRestorePoints { get; set; } = null!;
    public virtual ICollection<BpReplicaRestorePoint> BpReplicaRestorePoints { get; set; } = null!;
    public virtual BpJob BpJob { get; set; } = null!;
    public virtual ICollection<BpNasBackup> BpNasBackups { get; set; } = null!;
    public virtual BpExpPolicy BpExpPolicy { get; set; } = null!;
    public virtual BpRepositoryBase BpRepositoryBase { get; set; } = null!;
    public virtual ICollection<BpTapeStorage> BpTapeStorages { get; set; } = null!;
    public virtual BpDbPluginServerWithJobLink BpDbPluginServerWithJobLink { get; set; } = null!;
    /// <summary>
    /// Self-reference: OriginalBackup is the single backup this one derives from, and BackupCopies
    /// holds the backups that point back to this one.
    /// </summary>
    public virtual BpBackup OriginalBackup { get; set; } = null!;
    public virtual ICollection<BpBackup> BackupCopies { get; set; } = null!;
}
