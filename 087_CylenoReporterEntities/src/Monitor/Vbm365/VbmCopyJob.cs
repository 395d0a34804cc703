/*
 * Maps one row of the monitor.VbmCopyJob table to an Entity Framework entity. The entity holds a
 * copy job's name, run times, enabled state, status and schedule type codes. It navigates to one
 * VbmJob and one VbmRepository, and to collections of sessions and restore points.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmCopyJob", Schema = "monitor")]
public class VbmCopyJob
{
	/// <summary>
	/// Uid and VbmServerId are both marked as key, so a row is identified by the pair and the same
	/// uid can occur once per server.
	/// </summary>
	[Key]
	[Column("uid")]
	public Guid Uid { get; set; }

	[Key]
	[Column("vbm_server_id")]
	public long VbmServerId { get; set; }

	[Column("delete_time", TypeName = "datetime")]
	public DateTime? DeleteTime { get; set; }

	[Column("backup_job_uid")]
	public Guid? BackupJobUid { get; set; }

	[Column("repository_uid")]
	public Guid? RepositoryUid { get; set; }

	[Column("name")]
	[StringLength(900)]
	public string? Name { get; set; }

	[Column("last_run", TypeName = "datetime")]
	public DateTime? LastRun { get; set; }

	[Column("next_run", TypeName = "datetime")]
	public DateTime? NextRun { get; set; }

	[Column("is_enabled")]
	public bool? IsEnabled { get; set; }

	[Column("disabled_time", TypeName = "datetime")]
	public DateTime? DisabledTime { get; set; }

	[Column("last_status")]
	public int? LastStatus { get; set; }

	[Column("schedule_type")]
	public int? ScheduleType { get; set; }

	public virtual VbmJob VbmJob { get; set; }
	public virtual VbmRepository VbmRepository { get; set; }
	public virtual ICollection<VbmJobSession> VbmJobSessions { get; set; }
	public virtual ICollection<VbmRestorePoint> VbmRestorePoints { get; set; }
}
