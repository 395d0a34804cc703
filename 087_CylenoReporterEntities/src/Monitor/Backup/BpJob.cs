/*
 * Maps one backup job row of the monitor.BpJob table through mapping attributes, binding each
 * property to a named column and giving some an explicit SQL type or length cap. A job is
 * identified by its Uid together with the BpServerId of the backup server it belongs to, and that
 * same server id drives the BpBackupServer reference. The virtual members at the end link the job
 * to its sessions, backups, child and linked jobs, and to a set of optional detail rows for that
 * job.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Monitor.PublicCloud;

namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpJob", Schema = "monitor")]
public class BpJob
{
    /// <summary>
    /// Key also sits on BpServerId, so a Uid only has to be unique within one backup server, and
    /// looking a job up needs both values.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [System.ComponentModel.DataAnnotations.Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    /// <summary>
    /// Capped at 256 characters, unlike Description, ModifiedBy and the other unannotated strings,
    /// which carry no length limit in this class.
    /// </summary>
    [Column("name")] 
    [System.ComponentModel.DataAnnotations.StringLength(256)]
    public string? Name { get; set; }

    [Column("status")] public int? Status { get; set; }

    [Column("type")] public int? Type { get; set; }

    [Column("retention_policy")] public int? RetentionPolicy { get; set; }

    [Column("schedule_configured")] public bool? ScheduleConfigured { get; set; }

    [Column("schedule_enabled")] public bool? ScheduleEnabled { get; set; }

    [Column("schedule_type")] 
    [System.ComponentModel.DataAnnotations.StringLength(32)]
    public string? ScheduleType { get; set; }

    /// <summary>
    /// Declared as nvarchar(max), so Param1 can hold text well past the 256-character cap set on
    /// Param2.
    /// </summary>
    [Column("param1", TypeName = "nvarchar(max)")]
    public string? Param1 { get; set; }

    [Column("param2")] 
    [System.ComponentModel.DataAnnotations.StringLength(256)]
    public string? Param2 { get; set; }

    /// <summary>
    /// The SQL datetime type stores no offset or kind and rounds to about 3 ms. A value read back
    /// therefore carries no UTC marker, and whether Time or TimeUtc is UTC depends only on what was
    /// written.
    /// </summary>
    [Column("time", TypeName = "datetime")]
    public DateTime? Time { get; set; }

    [Column("time_utc", TypeName = "datetime")]
    public DateTime? TimeUtc { get; set; }

    /// <summary>
    /// Day and month selections are kept as text in this column and in DayOfWeek, Months and the *2
    /// variants, not as numbers, so the reader has to parse them.
    /// </summary>
    [Column("day_number_in_month")]
    [System.ComponentModel.DataAnnotations.StringLength(32)]
    public string? DayNumberInMonth { get; set; }

    [Column("day_of_week")]
    [System.ComponentModel.DataAnnotations.StringLength(32)]
    public string? DayOfWeek { get; set; }

    [Column("months")] public string? Months { get; set; }

    [Column("full_period")] public int? FullPeriod { get; set; }

    [Column("delete_time", TypeName = "datetime")]
    public DateTime? DeleteTime { get; set; }

    [Column("backup_mode")] public int? BackupMode { get; set; }

    [Column("incremental_days")] public string? IncrementalDays { get; set; }

    [Column("next_run_time", TypeName = "datetime")]
    public DateTime? NextRunTime { get; set; }

    [Column("last_end_time", TypeName = "datetime")]
    public DateTime? LastEndTime { get; set; }

    [Column("syntetic_full_enabled")] public bool? SynteticFullEnabled { get; set; }

    [Column("active_full_enabled")] public bool? ActiveFullEnabled { get; set; }

    [Column("day_of_week2")] public string? DayOfWeek2 { get; set; }

    [Column("months2")] public string? Months2 { get; set; }

    [Column("through_wan_accelerators")] public bool? ThroughWanAccelerators { get; set; }

    [Column("evteto_tools_quiesce_enabled")] public bool? EvtetoToolsQuiesceEnabled { get; set; }

    [Column("app_aware_processing_enabled")] public bool? AppAwareProcessingEnabled { get; set; }

    [Column("guest_indexation_enabled")] public bool? GuestIndexationEnabled { get; set; }

    [Column("modified_by")] public string? ModifiedBy { get; set; }

    [Column("platform")] public int? Platform { get; set; }

    [Column("enable_delete_vm_data")] public bool? EnableDeleteVmData { get; set; }

    [Column("disabled_time", TypeName = "datetime")]
    public DateTime? DisabledTime { get; set; }

    [Column("retention_policy_type")] public int? RetentionPolicyType { get; set; }

    [Column("backup_templates")] public bool? BackupTemplates { get; set; }

    [Column("backup_templates_once")] public bool? BackupTemplatesOnce { get; set; }

    [Column("exclude_swap_file")] public bool? ExcludeSwapFile { get; set; }

    [Column("creation_date", TypeName = "datetime")]
    public DateTime? CreationDate { get; set; }

    [Column("created_by")] public string? CreatedBy { get; set; }

    [Column("day_of_month")] public int? DayOfMonth { get; set; }

    [Column("job_source_type")] public int? JobSourceType { get; set; }

    [Column("repository_id")] public Guid? RepositoryId { get; set; }

    [Column("last_finished_result")] public int? LastFinishedResult { get; set; }

    [Column("platform_id")] public Guid? PlatformId { get; set; }

    [Column("retain_limit_type")] public int? RetainLimitType { get; set; }

    /// <summary>
    /// The Gfso* settings repeat one pattern for weekly, monthly and yearly levels: an enabled
    /// flag, a count, a desired-time int and a text Hr column. All of them are nullable, so an
    /// unset level reads as null rather than false or zero.
    /// </summary>
    [Column("gfso_is_enabled")] public bool? GfsoIsEnabled { get; set; }

    [Column("gfso_weekly_is_enabled")] public bool? GfsoWeeklyIsEnabled { get; set; }

    [Column("gfso_weekly_for_weeks")] public int? GfsoWeeklyForWeeks { get; set; }

    [Column("gfso_weekly_desired_time")] public int? GfsoWeeklyDesiredTime { get; set; }

    [Column("gfso_monthly_is_enabled")] public bool? GfsoMonthlyIsEnabled { get; set; }

    [Column("gfso_monthly_for_months")] public int? GfsoMonthlyForMonths { get; set; }

    [Column("gfso_monthly_desired_time")] public int? GfsoMonthlyDesiredTime { get; set; }

    [Column("gfso_yearly_is_enabled")] public bool? GfsoYearlyIsEnabled { get; set; }

    [Column("gfso_yearly_for_years")] public int? GfsoYearlyForYears { get; set; }

    [Column("gfso_yearly_desired_time")] public int? GfsoYearlyDesiredTime { get; set; }

    [Column("gfso_hr_weekly")] public string? GfsoHrWeekly { get; set; }

    [Column("gfso_hr_monthly")] public string? GfsoHrMonthly { get; set; }

    [Column("gfso_hr_yearly")] public string? GfsoHrYearly { get; set; }

    /// <summary>
    /// Both schedule columns are typed xml, so the database accepts only well-formed XML text in
    /// these strings and refuses malformed text on save.
    /// </summary>
    [Column("auto_schedule_options", TypeName = "xml")]
    public string? AutoScheduleOptions { get; set; }

    [Column("schedule_options", TypeName = "xml")]
    public string? ScheduleOptions { get; set; }

    [Column("description")] public string? Description { get; set; }

    [Column("backup_policy_tag")] public string? BackupPolicyTag { get; set; }

    [Column("log_shipping")] public bool? LogShipping { get; set; }

    [Column("retain_days")] public int? RetainDays { get; set; }

    /// <summary>
    /// This is the only navigation here that names its foreign key: BpServerId is both part of the
    /// key and the link to the owning backup server.
    /// </summary>
    [ForeignKey(nameof(BpServerId))]
    public virtual BpBackupServer? BpBackupServer { get; set; }

    /// <summary>
    /// None of the collections gets an initial value in this class, so on a newly constructed BpJob
    /// they are null until they are loaded or assigned. Code that adds to one must create it first.
    /// </summary>
    public virtual ICollection<BpMbaJobSession> BpMbaJobSessions { get; set; }
    public virtual ICollection<BpJobSession>    BpJobSessions    { get; set; }
    public virtual ICollection<BpBackup>        BpBackups        { get; set; }
    public virtual ICollection<BpChildJob>      BpChildJobs      { get; set; }

    /// <summary>
    /// BpChildJob and BpLinkedJob each appear twice on this class, once as a collection and once as
    /// a single reference, so BpJob takes part in two separate relationships with each of these
    /// types.
    /// </summary>
    public virtual BpChildJob? BpChildJobRef { get; set; }

    public virtual ICollection<BpLinkedJob> BpLinkedJobs { get; set; }
    public virtual BpLinkedJob? BpLinkedJobRef { get; set; }
    public virtual BpNasBackupJob? BpNasBackupJob { get; set; }

    /// <summary>
    /// The single-valued details below (policy, platform, CDP, repository and legacy log-backup
    /// rows) are all nullable and may be absent for any given job.
    /// </summary>
    public virtual BpExpPolicy? BpExpPolicy { get; set; }
    public virtual BpPolicyState? BpPolicyState { get; set; }

    public virtual BpExternalPlatform? BpExternalPlatform { get; set; }
    public virtual BpCdpJob? BpCdpJob { get; set; }
    public virtual BpDbPluginServerWithJobLink? BpDbPluginServerWithJobLink { get; set; }
    public virtual BpRepositoryBase? BpRepositoryBase { get; set; }
    public virtual BpRepository? BpRepository { get; set; }
    public virtual BpArchiveRepository? BpArchiveRepository { get; set; }
    public virtual ICollection<RestRestorePointsApps> RestRestorePointsAppsCollection { get; set; }
    public virtual BpOracleLogBackupJobLegacy? BpOracleLogBackupJobLegacy { get; set; }
    public virtual BpSqlLogBackupJobLegacy? BpSqlLogBackupJobLegacy { get; set; }
}
