/*
 * Maps a row of monitor.VbmJob to an entity holding a job's identity, enabled state, last status
 * and a flat set of schedule columns. Sessions, restore points and a single copy job are reachable
 * from it. It references its organization, repository and server, and the VbmCopyJob and
 * VbmJobSession classes each carry a VbmJob reference of their own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmJob", Schema = "monitor")]
public class VbmJob
{
	/// <summary>
	/// Together with VbmServerId this is marked as key, so the same job uid may appear once for
	/// each server.
	/// </summary>
	[Key]
	[Column("uid")]
	public Guid Uid { get; set; }

	[Key]
	[Column("vbm_server_id")]
	public long VbmServerId { get; set; }

	/// <summary>
	/// The datetime store type is set explicitly, as on the other time columns in this class, so
	/// the column uses that type rather than the provider's default.
	/// </summary>
	[Column("delete_time", TypeName = "datetime")]
	public DateTime? DeleteTime { get; set; }

	[Column("organization_id")]
	public Guid? OrganizationId { get; set; }

	[Column("name")]
	public string? Name { get; set; }

	[Column("description")]
	public string? Description { get; set; }

	[Column("last_run", TypeName = "datetime")]
	public DateTime? LastRun { get; set; }

	[Column("is_enabled")]
	public bool? IsEnabled { get; set; }

	[Column("disabled_time", TypeName = "datetime")]
	public DateTime? DisabledTime { get; set; }

	[Column("backup_type")]
	public int? BackupType { get; set; }

	[Column("last_status")]
	public int? LastStatus { get; set; }

	[Column("repository_id")]
	public Guid? RepositoryId { get; set; }

	/// <summary>
	/// The schedule columns are nullable ints and bools with no range checks here, so null and any
	/// integer value the writer stores are accepted as they are.
	/// </summary>
	[Column("schedule_enabled")]
	public bool? ScheduleEnabled { get; set; }

	[Column("schedule_type")]
	public int? ScheduleType { get; set; }

	[Column("schedule_daily_type")]
	public int? ScheduleDailyType { get; set; }

	[Column("schedule_daily_time")]
	public int? ScheduleDailyTime { get; set; }

	[Column("schedule_retry_enabled")]
	public bool? ScheduleRetryEnabled { get; set; }

	[Column("schedule_retry_number")]
	public int? ScheduleRetryNumber { get; set; }

	[Column("schedule_retry_wait_interval")]
	public int? ScheduleRetryWaitInterval { get; set; }

	[Column("schedule_backup_window_enabled")]
	public bool? ScheduleBackupWindowEnabled { get; set; }

	[Column("schedule_backup_window_minute_offset")]
	public int? ScheduleBackupWindowMinuteOffset { get; set; }

	[Column("schedule_periodically_every")]
	public int? SchedulePeriodicallyEvery { get; set; }

	[Column("schedule_periodically_offset_minutes")]
	public int? SchedulePeriodicallyOffsetMinutes { get; set; }

	[Column("schedule_periodically_window_minute_offset")]
	public int? SchedulePeriodicallyWindowMinuteOffset { get; set; }

	public virtual ICollection<VbmJobSession>? VbmJobSessions { get; set; }
	public virtual VbmCopyJob? VbmCopyJob { get; set; }
	public virtual VbmOrganization? VbmOrganization { get; set; }
	public virtual VbmRepository? VbmRepository { get; set; }
	public virtual ICollection<VbmRestorePoint>? VbmRestorePoints { get; set; }
	public virtual VbmServer? VbmServer { get; set; }
}
