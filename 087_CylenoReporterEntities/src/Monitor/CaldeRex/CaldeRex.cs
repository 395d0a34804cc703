/*
 * Maps tables in the monitor schema onto plain classes, using data-annotation attributes to name
 * each table, column, key and maximum string length. Most classes extend a shared Entity row
 * one-to-one: their Id is both their own key and the foreign key to Entity. VwEsx and VwEsxSensor
 * form a one-to-many pair, and each sensor points at its host through EntityId. Nullable property
 * types mirror columns that may hold NULL. Beyond initializing one collection, the classes hold no
 * logic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Cdm;
using Cyleno.Reporter.Entities.Monitor.HyperV;

namespace Cyleno.Reporter.Entities.Monitor.CaldeRex
{
    /// <summary>
    /// Links two Entity rows: Id names one entity and ParentId names its parent, and each side has
    /// its own navigation so either end can be loaded.
    /// </summary>
    [Table("TechInfrastructure", Schema = "monitor")]
    public class TechInfrastructure
    {
        /// <summary>
        /// Both Id and ParentId carry [Key], which marks the pair (id, parent_id) as the row's key
        /// rather than id alone.
        /// </summary>
        [Key]
        [Column("id")]
        public long Id { get; set; }
        [Key]
        [Column("parent_id")]
        public long ParentId { get; set; }

        /// <summary>
        /// Both foreign keys point at the same Entity type, so each navigation names its key
        /// property explicitly. Without these attributes the mapper could not tell which column
        /// backs which navigation.
        /// </summary>
        [ForeignKey(nameof(Id))]
        public virtual Entity IdNavigation { get; set; }
        [ForeignKey(nameof(ParentId))]
        public virtual Entity Parent { get; set; }
    }

    [Table("VwCluster", Schema = "monitor")]
    public class VwCluster
    {
        /// <summary>
        /// There is no [Key] here, so the property named Id becomes the key by convention. The
        /// [ForeignKey] below makes the same value the link to Entity, so a cluster row shares its
        /// key with its Entity row, as the other Vw classes without [Key] do.
        /// </summary>
        [Column("id")]
        public long Id { get; set; }
        [Column("is_das_enabled")]
        public bool? IsDasEnabled { get; set; }
        [Column("is_drs_enabled")]
        public bool? IsDrsEnabled { get; set; }
        [Column("cpu_total")]
        public long? CpuTotal { get; set; }
        [Column("mem_total")]
        public long? MemTotal { get; set; }
        [Column("cpu_core_count")]
        public int? CpuCoreCount { get; set; }
        [Column("host_count")]
        public int? HostCount { get; set; }

        [ForeignKey(nameof(Id))]
        public virtual Entity Entity { get; set; }
    }

    [Table("VwDatastore", Schema = "monitor")]
    public class VwDatastore
    {
        [Column("id")]
        public long Id { get; set; }
        /// <summary>
        /// Type and AccessibleState are stored as raw small-integer codes, and this class gives
        /// their values no meaning.
        /// </summary>
        [Column("type")]
        public short? Type { get; set; }
        [Column("accessible_state")]
        public short? AccessibleState { get; set; }
        /// <summary>
        /// StringLength sets the maximum length used both by validation and by the column
        /// definition.
        /// </summary>
        [Column("location")]
        [StringLength(255)]
        public string Location { get; set; }
        [Column("capacity")]
        public long? Capacity { get; set; }
        /// <summary>
        /// Used space is not stored. When a reader computes Capacity minus FreeSpace, C# lifted
        /// arithmetic gives null if either value is null, so 500 - null is null rather than 500.
        /// </summary>
        [Column("free_space")]
        public long? FreeSpace { get; set; }
        [Column("vm_count")]
        public int? VmCount { get; set; }
        [Column("host_count")]
        public int? HostCount { get; set; }
        [Column("vmfs_uuid")]
        [StringLength(128)]
        public string VmfsUuid { get; set; }
        [Column("uncommitted")]
        public long? Uncommitted { get; set; }
        [Column("vw_maintenance_mode")]
        public int? VwMaintenanceMode { get; set; }

        [ForeignKey(nameof(Id))]
        public virtual Entity Entity { get; set; }
    }

    [Table("VwDatastoreCluster", Schema = "monitor")]
    public class VwDatastoreCluster
    {
        [Column("id")]
        public long Id { get; set; }
        /// <summary>
        /// The column names mark these sizes as byte counts, unlike the unlabelled Capacity and
        /// FreeSpace on VwDatastore.
        /// </summary>
        [Column("capacity_bytes")]
        public long? CapacityBytes { get; set; }
        [Column("free_space_bytes")]
        public long? FreeSpaceBytes { get; set; }
        [Column("ds_largest_free_space_bytes")]
        public long? DsLargestFreeSpaceBytes { get; set; }
        [Column("datastores_type")]
        public int? DatastoresType { get; set; }
        [Column("io_metrics_enabled")]
        public bool? IoMetricsEnabled { get; set; }
        [Column("storage_drs_enabled")]
        public bool? StorageDrsEnabled { get; set; }
        [Column("automation_level")]
        public int? AutomationLevel { get; set; }
        [Column("used_space_threshold")]
        public int? UsedSpaceThreshold { get; set; }
        [Column("io_latency_threshold")]
        public int? IoLatencyThreshold { get; set; }

        [ForeignKey(nameof(Id))]
        public virtual Entity Entity { get; set; }
    }

    [Table("VwEsx", Schema = "monitor")]
    public class VwEsx
    {
        /// <summary>
        /// Starts the sensor collection empty, so code can add sensors to a new host without a null
        /// check.
        /// </summary>
        public VwEsx()
        {
            VwEsxSensors = new HashSet<VwEsxSensor>();
        }

        /// <summary>
        /// Id is the explicit key here and is also the principal value that each
        /// VwEsxSensor.EntityId refers to.
        /// </summary>
        [Key]
        [Column("id")]
        public long Id { get; set; }
        [Column("port")]
        public int? Port { get; set; }
        [Column("connection_state")]
        public int? ConnectionState { get; set; }
        [Column("power_state")]
        public int? PowerState { get; set; }
        [Column("vendor")]
        [StringLength(512)]
        public string Vendor { get; set; }
        [Column("model")]
        [StringLength(512)]
        public string Model { get; set; }
        [Column("socket_count")]
        public int? SocketCount { get; set; }
        [Column("cpu_package_count")]
        public int? CpuPackageCount { get; set; }
        [Column("cpu_core_count")]
        public int? CpuCoreCount { get; set; }
        [Column("cpu_model")]
        [StringLength(256)]
        public string CpuModel { get; set; }
        [Column("cpu_mhz")]
        public int? CpuMhz { get; set; }
        [Column("memory_size")]
        public long? MemorySize { get; set; }
        [Column("nic_count")]
        public int? NicCount { get; set; }
        [Column("hba_count")]
        public int? HbaCount { get; set; }
        [Column("is_maintenance_mode")]
        public bool? IsMaintenanceMode { get; set; }
        [Column("memory_usage")]
        public int? MemoryUsage { get; set; }
        [Column("cpu_usage")]
        public int? CpuUsage { get; set; }
        /// <summary>
        /// TypeName forces the store type to datetime instead of the provider's default mapping for
        /// DateTime.
        /// </summary>
        [Column("boot_time", TypeName = "datetime")]
        public DateTime? BootTime { get; set; }
        [Column("is_vmotion_enabled")]
        public bool? IsVmotionEnabled { get; set; }
        [Column("last_error_text")]
        [StringLength(1024)]
        public string LastErrorText { get; set; }
        [Column("version")]
        [StringLength(64)]
        public string Version { get; set; }
        [Column("api_version")]
        [StringLength(64)]
        public string ApiVersion { get; set; }
        [Column("client_url")]
        [StringLength(512)]
        public string ClientUrl { get; set; }
        [Column("product_line_id")]
        [StringLength(512)]
        public string ProductLineId { get; set; }
        [Column("is_deleting")]
        public bool? IsDeleting { get; set; }
        /// <summary>
        /// The xml column is surfaced as a raw string. This class neither parses nor checks the
        /// XML, so any parsing is left to callers, which must also expect null.
        /// </summary>
        [Column("triggered_sensor_groups", TypeName = "xml")]
        public string TriggeredSensorGroups { get; set; }
        [Column("ssh_fingerprint")]
        [StringLength(256)]
        public string SshFingerprint { get; set; }

        [ForeignKey(nameof(Id))]
        public virtual Entity Entity { get; set; }
        /// <summary>
        /// This is the inverse side of VwEsxSensor.Esx. The mapper pairs the two navigations
        /// because they are the only link between these two types.
        /// </summary>
        public virtual ICollection<VwEsxSensor> VwEsxSensors { get; set; }
    }

    [Table("VwEsxSensor", Schema = "monitor")]
    public class VwEsxSensor
    {
        [Key]
        [Column("id")]
        public long Id { get; set; }
        /// <summary>
        /// Holds the Id of the owning VwEsx row, as the [ForeignKey] below states. Because it is
        /// non-nullable, every sensor must have a host.
        /// </summary>
        [Column("entity_id")]
        public long EntityId { get; set; }
        /// <summary>
        /// [Required] makes Type and Name non-null in both the column and validation, while Unit
        /// and Details stay optional.
        /// </summary>
        [Required]
        [Column("type")]
        [StringLength(256)]
        public string Type { get; set; }
        [Required]
        [Column("name")]
        [StringLength(1024)]
        public string Name { get; set; }
        /// <summary>
        /// State is a non-nullable short, so an unset value is saved as 0 rather than NULL. Reading
        /// is nullable, so a sensor without a numeric reading stores NULL.
        /// </summary>
        [Column("state")]
        public short State { get; set; }
        [Column("reading")]
        public double? Reading { get; set; }
        [Column("unit")]
        [StringLength(128)]
        public string Unit { get; set; }
        [Column("details")]
        [StringLength(1024)]
        public string Details { get; set; }
        [Column("exclude_from_alarm")]
        public bool? ExcludeFromAlarm { get; set; }

        [ForeignKey(nameof(EntityId))]
        public virtual VwEsx Esx { get; set; }
    }

    [Table("VwResourcePool", Schema = "monitor")]
    public class VwResourcePool
    {
        /// <summary>
        /// Reservation, limit, shares, shares level, expandability and usage are each stored
        /// separately for CPU and for memory. CpuUnreserved and MemUnreserved are read from
        /// columns; this class does not compute them from the others.
        /// </summary>
        [Column("id")]
        public long Id { get; set; }
        [Column("cpu_reservation")]
        public long? CpuReservation { get; set; }
        [Column("cpu_shares_level")]
        public long? CpuSharesLevel { get; set; }
        [Column("is_cpu_expandable")]
        public bool? IsCpuExpandable { get; set; }
        [Column("cpu_limit")]
        public long? CpuLimit { get; set; }
        [Column("cpu_shares")]
        public long? CpuShares { get; set; }
        [Column("cpu_usage")]
        public long? CpuUsage { get; set; }
        [Column("mem_reservation")]
        public long? MemReservation { get; set; }
        [Column("mem_shares_level")]
        public long? MemSharesLevel { get; set; }
        [Column("is_mem_expandable")]
        public bool? IsMemExpandable { get; set; }
        [Column("mem_limit")]
        public long? MemLimit { get; set; }
        [Column("mem_shares")]
        public long? MemShares { get; set; }
        [Column("mem_usage")]
        public long? MemUsage { get; set; }
        [Column("cpu_unreserved")]
        public long? CpuUnreserved { get; set; }
        [Column("mem_unreserved")]
        public long? MemUnreserved { get; set; }

        /// <summary>
        /// As with the other Vw classes, Id doubles as the foreign key, so loading Entity needs no
        /// extra column.
        /// </summary>
        [ForeignKey(nameof(Id))]
        public virtual Entity Entity { get; set; }
    }
}
