/*
 * Maps one row of the monitor.BpRepository table for Entity Framework through data annotations,
 * each property naming its column. The class has no logic, so every value is exactly what was
 * stored or assigned. A row is keyed by the surrogate Id, while Uid and BpServerId are plain
 * nullable columns. The five navigation properties at the bottom link a row to its Entity, backup
 * server, jobs and extendable-repository rows, and nothing in this class sets them.
 */
namespace Cyleno.Reporter.Entities.Monitor.Backup;

[Table("BpRepository", Schema = "monitor")]
public class BpRepository
{
    /// <summary>
    /// Id alone is the primary key, and the ForeignKey attribute on Entity below makes it the
    /// foreign key as well.
    /// </summary>
    [Key]
    [Column("id")]
    public long Id { get; set; }

    [Column("uid")]
    public Guid? Uid { get; set; }

    [Column("bp_server_id")]
    public long? BpServerId { get; set; }

    [Column("type")]
    public int? Type { get; set; }

    [Column("capacity")]
    public long? Capacity { get; set; }

    [Column("free_space")]
    public long? FreeSpace { get; set; }

    [Column("current_num_concurrent_job")]
    public int? CurrentNumConcurrentJob { get; set; }

    [Column("max_number_concurrent_job")]
    public int? MaxNumberConcurrentJob { get; set; }

    [Column("out_of_date")]
    public bool? OutOfDate { get; set; }

    [Column("days_to_die")]
    public int? DaysToDie { get; set; }

    [Column("state")]
    public int? State { get; set; }

    [Column("backup_host_name")]
    [StringLength(256)]
    public string BackupHostName { get; set; }

    [Column("memory_size_bytes")]
    public long? MemorySizeBytes { get; set; }

    [Column("path")]
    [StringLength(1024)]
    public string Path { get; set; }

    [Column("cloud_repository_id")]
    public Guid? CloudRepositoryId { get; set; }

    [Column("one_backup_file_per_vm")]
    public bool? OneBackupFilePerVm { get; set; }

    /// <summary>
    /// These availability flags are separate columns. Nothing here ties them to Capacity or
    /// FreeSpace, so each one has to be read on its own.
    /// </summary>
    [Column("is_free_space_available")]
    public bool? IsFreeSpaceAvailable { get; set; }

    [Column("is_capacity_available")]
    public bool? IsCapacityAvailable { get; set; }

    [Column("location_id")]
    public Guid? LocationId { get; set; }

    [Column("host_uid")]
    public Guid? HostUid { get; set; }

    [Column("is_re_fs_available")]
    public bool? IsReFsAvailable { get; set; }

    [Column("is_re_fs_enabled")]
    public bool? IsReFsEnabled { get; set; }

    [Column("is_virtual_synthetic_available")]
    public bool? IsVirtualSyntheticAvailable { get; set; }

    [Column("is_virtual_synthetic_enabled")]
    public bool? IsVirtualSyntheticEnabled { get; set; }

    [Column("is_immutability_enabled")]
    public bool? IsImmutabilityEnabled { get; set; }

    [Column("immutability_interval_days")]
    public int? ImmutabilityIntervalDays { get; set; }


    /// <summary>
    /// nameof(Entity.Id) evaluates to "Id", so the foreign key is this class's own Id. A repository
    /// row with Id 42 points to the Entity matched by the value 42, which gives a one-to-one link
    /// on a shared key.
    /// </summary>
    [ForeignKey(nameof(Entity.Id))]
    public virtual Entity Entity { get; set; }

    public virtual BpExtendableRepository BpExtendableRepository { get; set; }

    public virtual BpExtendableRepositoryExtentBase BpExtendableRepositoryExtentBase { get; set; }

    /// <summary>
    /// BpJobs has no initializer, so it stays null on a new instance until it is assigned or
    /// loaded, and adding to it before then throws.
    /// </summary>
    public virtual ICollection<BpJob> BpJobs { get; set; }

    public virtual BpBackupServer BpBackupServer { get; set; }
}
