/*
 * Maps a restore point in monitor.VbmRestorePoint, keyed by its Guid together with the server id.
 * Flags record which workloads it covers, and optional Guid links point to its repository, job and
 * copy job. Per-team, per-site, per-group and per-user child rows hang off it through four
 * collections, and each of those child types carries a RestorePointUid column.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmRestorePoint", Schema = "monitor")]
public class VbmRestorePoint
{
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Key]
    [Column("vbm_server_id")]
    public long VbmServerId { get; set; }

    /// <summary>
    /// TypeName forces the store type to datetime instead of the provider's default for DateTime,
    /// so the precision and range of that type apply.
    /// </summary>
    [Column("delete_time", TypeName = "datetime")]
    public DateTime? DeleteTime { get; set; }

    [Required]
    [Column("raw_id")]
    public string RawId { get; set; }

    [Column("repository_uid")]
    public Guid? RepositoryUid { get; set; }

    [Column("organization_uid")]
    public Guid? OrganizationUid { get; set; }

    [Column("backup_time", TypeName = "datetime")]
    public DateTime? BackupTime { get; set; }

    [Column("job_uid")]
    public Guid? JobUid { get; set; }

    [Column("retrieval_uid")]
    public Guid? RetrievalUid { get; set; }

    /// <summary>
    /// Each workload flag is a nullable bool, so null differs from false, and a filter such as ==
    /// true leaves out rows where the flag is null.
    /// </summary>
    [Column("is_exchange")]
    public bool? IsExchange { get; set; }

    [Column("is_sharepoint")]
    public bool? IsSharepoint { get; set; }

    [Column("is_one_drive")]
    public bool? IsOneDrive { get; set; }

    [Column("is_teams")]
    public bool? IsTeams { get; set; }

    [Column("is_long_term_copy")]
    public bool? IsLongTermCopy { get; set; }

    [Column("is_retrieved")]
    public bool? IsRetrieved { get; set; }

    public virtual ICollection<VbmRestorePointTeam> VbmTeamRestorePoints { get; set; }
    public virtual ICollection<VbmRestorePointSite> VbmSiteRestorePoints { get; set; }
    public virtual ICollection<VbmRestorePointGroup> VbmGroupRestorePoints { get; set; }
    public virtual ICollection<VbmRestorePointUser> VbmRestorePointUsers { get; set; }
    public virtual VbmRepository VbmRepository { get; set; }
    public virtual VbmJob VbmJob { get; set; }
    public virtual VbmCopyJob VbmCopyJob { get; set; }
}
