/*
 * Maps a row of monitor.VcdProviderVdc with CPU, memory and storage allocation, limit and usage,
 * plus task status. Id serves as both the key and the link to Entity. VcdProviderDsRelations lists
 * the datastore relation rows that point back at this row.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vcd;

[Table("VcdProviderVdc", Schema = "monitor")]
public class VcdProviderVdc
{
   [Column("id")]
   public long Id { get; set; }

   /// <summary>
   /// A nullable long, so a missing figure reads as null, not 0, and sums must handle that.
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

   /// <summary>
   /// This stays null until it is loaded or set, because no empty list is created here.
   /// </summary>
   public virtual ICollection<VcdProviderDsRelation>? VcdProviderDsRelations { get; set; }
}
