/*
 * Maps a monitor.BpRepositoryBase row, which the archive, external, NAS, extent, backup, job and
 * alarm-history objects reach through its navigation properties. Unlike BpRepository, a row is
 * identified by the pair of Uid and BpServerId, both marked [Key], and Id is just a nullable
 * column. No navigation here carries a ForeignKey attribute, so this class does not say how any of
 * them is matched.
 */
using Cyleno.Reporter.Entities.Monitor.Alarms;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Reporter.GeoData;

namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpRepositoryBase", Schema = "monitor")]
public class BpRepositoryBase
{
    /// <summary>
    /// Because the key is the Uid and BpServerId pair, the same Uid can appear once for each
    /// server.
    /// </summary>
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("id")]
    public long? Id { get; set; }

    [Column("type")]
    public short? Type { get; set; }

    [Column("name")]
    public string Name { get; set; }

    [Column("description")]
    public string Description { get; set; }

    [Column("location_id")]
    public Guid? LocationId { get; set; }

    [Column("tag")]
    public string Tag { get; set; }


    public virtual Entity Entity { get; set; }
    public virtual BpArchiveRepository BpArchiveRepository { get; set; }

    public virtual BpExtendableRepositoryExtentBase BpExtendableRepositoryExtentBase { get; set; }

    /// <summary>
    /// None of the collections has an initializer, so each stays null on a new object until it is
    /// set or loaded.
    /// </summary>
    public virtual ICollection<BpExtendableRepositoryExtentBase> ChildBpExtendableRepositoryExtentBases { get; set; }


    public virtual ICollection<BpBackup> BpBackups { get; set; }


    public virtual BpNasShortTermBackup BpNasShortTermBackup { get; set; }

    public virtual BpNasLongTermBackup BpNasLongTermBackup { get; set; }

    public virtual BpNasBackupJob BpNasBackupJob { get; set; }

    public virtual BpExternalRepository BpExternalRepository { get; set; }

    public virtual BpBackupServer BpBackupServer { get; set; }

    public virtual ICollection<RestRestorePointsApps> RestRestorePointsAppsCollection { get; set; }

    public virtual ICollection<BpJob> BpJobs { get; set; }

    public virtual ICollection<TriggeredAlarmHistoryEntity> TriggeredAlarmHistoryEntities { get; set; }

    public virtual RepositoryLocation RepositoryLocation { get; set; }
}
