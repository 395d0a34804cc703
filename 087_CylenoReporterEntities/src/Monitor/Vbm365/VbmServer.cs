/*
 * Maps a VBM server in monitor.VbmServer; the other Vbm365 entities point back to it through their
 * VbmServerId. Its long Id is also the key of an Entity row. It holds the version, the port,
 * connection and service state codes, the last error text and the memory size. Its collections
 * gather the organizations, teams, sites, groups, users, jobs, proxies, pools and repositories
 * tied to it, along with the restore-point rows for teams, sites, groups and users.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmServer", Schema = "monitor")]
public class VbmServer
{
    [Key]
    [Column("id")]
    public long Id { get; set; }

    /// <summary>
    /// StringLength caps Version at 256 characters, and EF Core also takes this as the column's
    /// maximum length. LastErrorText below is capped at 1024 in the same way.
    /// </summary>
    [Column("version")]
    [StringLength(256)]
    public string Version { get; set; }

    [Column("is_deleting")]
    public bool? IsDeleting { get; set; }

    [Column("port")]
    public int? Port { get; set; }

    [Column("installation_id")]
    public Guid? InstallationId { get; set; }

    [Column("last_error_text")]
    [StringLength(1024)]
    public string LastErrorText { get; set; }

    [Column("connection_state")]
    public int? ConnectionState { get; set; }

    [Column("memory_size_bytes")]
    public long? MemorySizeBytes { get; set; }

    [Column("service_state")]
    public int? ServiceState { get; set; }

    [Column("license_behaviour")]
    public int? LicenseBehaviour { get; set; }

    [Column("timezone_offset")]
    public int? TimezoneOffset { get; set; }

    [ForeignKey("Id")]
    public virtual Entity VbmServerAsEntity { get; set; }
    public virtual ICollection<Entity> Entities { get; set; }
    public virtual ICollection<VbmOrganization> VbmOrganization { get; set; }
    /// <summary>
    /// This name must match the [InverseProperty] on VbmRestorePointTeam.VbmServer. If it is
    /// renamed, that pairing breaks.
    /// </summary>
    public virtual ICollection<VbmRestorePointTeam> VbmRestorePointTeam { get; set; }
    public virtual ICollection<VbmTeam> VbmTeam { get; set; }
    public virtual ICollection<VbmRestorePointSite> VbmRestorePointSites { get; set; }
    public virtual ICollection<VbmSite> VbmSites { get; set; }
    public virtual ICollection<VbmRestorePointGroup> VbmRestorePointGroups { get; set; }
    public virtual ICollection<VbmGroup> VbmGroups { get; set; }
    public virtual ICollection<VbmRestorePointUser> VbmRestorePointUsers { get; set; }
    public virtual ICollection<VbmUser> VbmUsers { get; set; }
    public virtual ICollection<VbmJob> VbmJobs { get; set; }
    public virtual ICollection<VbmProxyPool> VbmProxyPools { get; set; }
    public virtual ICollection<VbmProxy> VbmProxies { get; set; }
    public virtual ICollection<VbmRepository> VbmRepositories { get; set; }
    public virtual ICollection<VbmObjectStorageRepository> VbmObjectStorageRepositories { get; set; }
}
