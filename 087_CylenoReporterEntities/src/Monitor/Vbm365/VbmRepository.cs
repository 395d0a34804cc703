/*
 * Maps a repository of a VBM server in monitor.VbmRepository. Its long Id is also the key of an
 * Entity row. It stores capacity and free space in bytes, a group of retention settings kept as
 * integer codes, and optional Guid links to a proxy and to object storage. Its navigations tie it
 * to its server, to the jobs and copy jobs that use it, and to the restore points it stores.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmRepository", Schema = "monitor")]
public class VbmRepository
{
    /// <summary>
    /// Through [ForeignKey("Id")] on Entity, this key is also the foreign key to Entity, so each
    /// repository shares its Id with one Entity row.
    /// </summary>
    [Key]
    [Column("id")]
    public long Id { get; set; }

    [Column("uid")]
    public Guid? Uid { get; set; }

    [Column("vbm_server_id")]
    public long? VbmServerId { get; set; }

    [Column("is_out_of_sync")]
    public bool? IsOutOfSync { get; set; }

    [Column("capacity_bytes")]
    public long? CapacityBytes { get; set; }

    [Column("free_space_bytes")]
    public long? FreeSpaceBytes { get; set; }

    [Column("description")]
    public string Description { get; set; }

    [Column("path")]
    public string Path { get; set; }

    [Column("retention_type")]
    public int? RetentionType { get; set; }

    [Column("retention_period_type")]
    public int? RetentionPeriodType { get; set; }

    [Column("retention_daily_period")]
    public int? RetentionDailyPeriod { get; set; }

    [Column("retention_monthly_period")]
    public int? RetentionMonthlyPeriod { get; set; }

    [Column("retention_yearly_period")]
    public int? RetentionYearlyPeriod { get; set; }

    [Column("retention_frequency_type")]
    public int? RetentionFrequencyType { get; set; }

    [Column("retention_daily_type")]
    public int? RetentionDailyType { get; set; }

    [Column("retention_monthly_day_number")]
    public int? RetentionMonthlyDayNumber { get; set; }

    [Column("retention_monthly_day_of_week")]
    public int? RetentionMonthlyDayOfWeek { get; set; }

    /// <summary>
    /// ProxyId and ObjectStorageId have no [ForeignKey] attribute here. Their link to VbmProxy and
    /// VbmObjectStorageRepository therefore depends on EF Core conventions or on the model
    /// configuration.
    /// </summary>
    [Column("proxy_id")]
    public Guid? ProxyId { get; set; }

    [Column("object_storage_id")]
    public Guid? ObjectStorageId { get; set; }

    [Column("object_storage_type")]
    public int? ObjectStorageType { get; set; }

    [Column("object_storage_cache_path")]
    public string ObjectStorageCachePath { get; set; }

    [Column("is_long_term")]
    public bool? IsLongTerm { get; set; }

    /// <summary>
    /// These properties drop the _sec suffix of their columns, so SQL and LINQ name the same value
    /// differently.
    /// </summary>
    [Column("retention_daily_time_sec")]
    public int? RetentionDailyTime { get; set; }

    [Column("retention_monthly_time_sec")]
    public int? RetentionMonthlyTime { get; set; }

    [ForeignKey("Id")]
    public virtual Entity Entity { get; set; }
    public virtual VbmServer VbmServer { get; set; }
    public virtual VbmProxy VbmProxy { get; set; }
    public virtual VbmObjectStorageRepository VbmObjectStorageRepository { get; set; }
    public virtual ICollection<VbmJob> VbmJobs { get; set; }
    public virtual ICollection<VbmCopyJob> VbmCopyJobs { get; set; }
    public virtual ICollection<VbmRestorePoint> VbmRestorePoints { get; set; }
}
