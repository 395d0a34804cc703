/*
 * Maps a row of monitor.VcdVirtualApp with allocation, storage, power and expiry data plus task
 * status. It extends the Entity row that has the same Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vcd;

[Table("VcdVirtualApp", Schema = "monitor")]
public class VcdVirtualApp
{
   [Column("id")]
   public long Id { get; set; }

   /// <summary>
   /// An int holds at most 2,147,483,647, while StorageKb uses long for larger totals.
   /// </summary>
   [Column("cpu_allocation_mhz")]
   public int? CpuAllocationMhz { get; set; }

   [Column("memory_allocation_mb")]
   public int? MemoryAllocationMb { get; set; }

   [Column("storage_kb")]
   public long? StorageKb { get; set; }

   [Column("task_status")]
   public short? TaskStatus { get; set; }

   [Column("task_status_message")]
   [StringLength(1024)]
   public string? TaskStatusMessage { get; set; }

   /// <summary>
   /// Stored in the datetime column type, which holds no time zone. AutoUndeployTime is stored the
   /// same way.
   /// </summary>
   [Column("auto_delete_time", TypeName = "datetime")]
   public DateTime? AutoDeleteTime { get; set; }

   [Column("href")]
   [StringLength(1024)]
   public string? Href { get; set; }

   [Column("power_state")]
   public short? PowerState { get; set; }

   /// <summary>
   /// Null when the column has no value, which is not the same as false.
   /// </summary>
   [Column("is_expired")]
   public bool? IsExpired { get; set; }

   [Column("auto_undeploy_time", TypeName = "datetime")]
   public DateTime? AutoUndeployTime { get; set; }

   [ForeignKey("Id")]
   public virtual Entity Entity { get; set; }
}
