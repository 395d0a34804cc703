/*
 * Maps one row of monitor.BpArchiveRepository. It holds the storage location, capacity,
 * immutability settings, storage-tier flags and job concurrency of an archive repository linked to
 * a backup server by BpServerId. Every column except Id is nullable. Virtual navigations lead to
 * the base repository, extent, entity and job rows that share this record's keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpArchiveRepository", Schema = "monitor")]
public class BpArchiveRepository
{
    [Key]
    [Column("id")]
    public long Id { get; set; }
    [Column("uid")]
    public Guid? Uid { get; set; }
    [Column("bp_server_id")]
    public long? BpServerId { get; set; }
    [Column("region")]
    public string? Region { get; set; }
    [Column("bucket_or_container")]
    public string? BucketOrContainer { get; set; }
    [Column("used_space")]
    public long? UsedSpace { get; set; }
    [Column("total_space")]
    public long? TotalSpace { get; set; }
    [Column("is_used_space_available")]
    public bool? IsUsedSpaceAvailable { get; set; }
    [Column("limit_gb")]
    public int? LimitGb { get; set; }
    [Column("immutability_enabled")]
    public bool? ImmutabilityEnabled { get; set; }
    [Column("immutability_interval_days")]
    public int? ImmutabilityIntervalDays { get; set; }
    [Column("enable_ia_storage_class")]
    public bool? EnableIaStorageClass { get; set; }
    [Column("enable_ozia_storage_class")]
    public bool? EnableOziaStorageClass { get; set; }
    [Column("use_deep_archive")]
    public bool? UseDeepArchive { get; set; }
    [Column("region_name")]
    public string? RegionName { get; set; }
    [Column("path")]
    public string? Path { get; set; }
    [Column("use_cool_tier")]
    public bool? UseCoolTier { get; set; }
    /// <summary>
    /// ConcurrentJobsMax and ConcurrentJobsNow are separate nullable columns, and nothing here
    /// keeps the current count within the maximum.
    /// </summary>
    [Column("concurrent_jobs_max")]
    public int? ConcurrentJobsMax { get; set; }
    [Column("concurrent_jobs_now")]
    public int? ConcurrentJobsNow { get; set; }

    /// <summary>
    /// None of these navigations has a ForeignKey attribute, so EF Core pairs them with keys by
    /// convention or by fluent configuration. BpJobs stays null until it is loaded or assigned.
    /// </summary>
    public virtual Cyleno.Reporter.Entities.Monitor.Backup.BpRepositoryBase? BpRepositoryBase { get; set; }

    public virtual Cyleno.Reporter.Entities.Monitor.Backup.BpExtendableRepositoryExtentBase? BpExtendableRepositoryExtentBase { get; set; }
    
    public virtual Cyleno.Reporter.Entities.Monitor.Entity? Entity { get; set; }

    public virtual ICollection<BpJob>? BpJobs { get; set; }
}
