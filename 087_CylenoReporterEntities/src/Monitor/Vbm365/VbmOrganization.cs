/*
 * Maps a row of monitor.VbmOrganization, keyed by uid and server id, to an organization's name,
 * type and region codes, backup times and service flags. It is the parent navigation for the
 * users, groups, sites, jobs, OneDrives and teams. It is also the parent for the restore-point
 * user and group links, and each of these is exposed as a nullable collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmOrganization", Schema = "monitor")]
public class VbmOrganization
{
	/// <summary>
	/// With VbmServerId this forms the key, so one uid can appear once per server.
	/// </summary>
	[Key]
	[Column("uid")]
	public Guid Uid { get; set; }

	[Key]
	[Column("vbm_server_id")]
	public long VbmServerId { get; set; }

	[Column("delete_time", TypeName = "datetime")]
	public DateTime? DeleteTime { get; set; }

	[Column("name")]
	public string? Name { get; set; }

	[Column("office_name")]
	public string? OfficeName { get; set; }

	[Column("type")]
	public int? Type { get; set; }

	[Column("region")]
	public int? Region { get; set; }

	[Column("is_backedup")]
	public bool? IsBackedup { get; set; }

	[Column("first_backup_time", TypeName = "datetime")]
	public DateTime? FirstBackupTime { get; set; }

	[Column("last_backup_time", TypeName = "datetime")]
	public DateTime? LastBackupTime { get; set; }

	/// <summary>
	/// The three service flags are separate nullable bools, so an organization can have null, any
	/// combination of them, or none set.
	/// </summary>
	[Column("is_exchange_online")]
	public bool? IsExchangeOnline { get; set; }

	[Column("is_share_point_online")]
	public bool? IsSharePointOnline { get; set; }

	[Column("is_teams_online")]
	public bool? IsTeamsOnline { get; set; }

	public virtual VbmServer? VbmServer { get; set; }
	public virtual ICollection<VbmUser>? VbmUsers { get; set; }
	public virtual ICollection<VbmGroup>? VbmGroups { get; set; }
	public virtual ICollection<VbmSite>? VbmSites { get; set; }
	public virtual ICollection<VbmJob>? VbmJobs { get; set; }
	public virtual ICollection<VbmOneDrive>? VbmOneDrives { get; set; }
	public virtual ICollection<VbmTeam>? VbmTeams { get; set; }
	public virtual ICollection<VbmRestorePointUser>? VbmRestorePointUsers { get; set; }
	public virtual ICollection<VbmRestorePointGroup>? VbmRestorePointGroups { get; set; }
}
