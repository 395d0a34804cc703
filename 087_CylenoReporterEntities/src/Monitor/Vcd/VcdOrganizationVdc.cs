/*
 * Maps a row of monitor.VcdOrganizationVdc with allocation, limit and usage figures for CPU,
 * memory and storage, plus the network pool and task status. It extends the Entity row that has
 * the same Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vcd;

[Table("VcdOrganizationVdc", Schema = "monitor")]
public class VcdOrganizationVdc
{
   [Column("id")]
   public long Id { get; set; }

   /// <summary>
   /// A raw short code, and nothing in this class names its values.
   /// </summary>
   [Column("allocation_model")]
   public short? AllocationModel { get; set; }

   /// <summary>
   /// The unit appears only as the column suffix. Values are stored as read, with no conversion,
   /// and the same applies to the memory and storage figures below.
   /// </summary>
   [Column("cpu_allocation_mhz")]
   public long? CpuAllocationMhz { get; set; }

   [Column("cpu_limit_mhz")]
   public long? CpuLimitMhz { get; set; }

   [Column("cpu_used_mhz")]
   public long? CpuUsedMhz { get; set; }

   [Column("memory_allocation_mb")]
   public long? MemoryAllocationMb { get; set; }

   [Column("memory_limit_mb")]
   public long? MemoryLimitMb { get; set; }

   [Column("memory_used_mb")]
   public long? MemoryUsedMb { get; set; }

   [Column("storage_allocation_mb")]
   public long? StorageAllocationMb { get; set; }

   [Column("storage_limit_mb")]
   public long? StorageLimitMb { get; set; }

   [Column("storage_used_mb")]
   public long? StorageUsedMb { get; set; }

   /// <summary>
   /// A whole XML document held as a string. The xml TypeName maps it to that column type, and
   /// parsing is left to callers.
   /// </summary>
   [Column("network_pool", TypeName = "xml")]
   public string? NetworkPool { get; set; }

   /// <summary>
   /// A plain text reference, not a navigation, and no attribute here links it to VcdProviderVdc.
   /// </summary>
   [Column("provider_vdc_moref_value")]
   [StringLength(1024)]
   public string? ProviderVdcMorefValue { get; set; }

   [Column("href")]
   [StringLength(1024)]
   public string? Href { get; set; }

   [Column("task_status")]
   public short? TaskStatus { get; set; }

   [Column("task_status_message")]
   [StringLength(1024)]
   public string? TaskStatusMessage { get; set; }

   [ForeignKey("Id")]
   public virtual Entity Entity { get; set; }
}
