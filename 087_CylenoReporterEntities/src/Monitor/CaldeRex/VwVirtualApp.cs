/*
 * Maps a row of monitor.VwVirtualApp. Id is the key by convention, and the ForeignKey attribute on
 * Entity also makes it the link to the Entity row, so each row extends exactly one Entity. Every
 * measure is nullable, so a column with no value reads as null rather than zero.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.CaldeRex;

[Table("VwVirtualApp", Schema = "monitor")]
public class VwVirtualApp
{
   [Column("id")]
   public long Id { get; set; }

   [Column("product_name")]
   [StringLength(512)]
   public string? ProductName { get; set; }

   [Column("product_version")]
   [StringLength(64)]
   public string? ProductVersion { get; set; }

   [Column("product_vendor")]
   [StringLength(512)]
   public string? ProductVendor { get; set; }

   /// <summary>
   /// Stored as a raw short code, and nothing in this class gives its values names.
   /// </summary>
   [Column("power_state")]
   public short? PowerState { get; set; }

   [Column("cpu_reservation")]
   public long? CpuReservation { get; set; }

   [Column("cpu_shares_level")]
   public long? CpuSharesLevel { get; set; }

   [Column("cpu_unreserved")]
   public long? CpuUnreserved { get; set; }

   /// <summary>
   /// This flag has three states: null means the column held no value, which is not the same as
   /// false.
   /// </summary>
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

   [Column("mem_unreserved")]
   public long? MemUnreserved { get; set; }

   [Column("is_mem_expandable")]
   public bool? IsMemExpandable { get; set; }

   [Column("mem_limit")]
   public long? MemLimit { get; set; }

   [Column("mem_shares")]
   public long? MemShares { get; set; }

   [Column("mem_usage")]
   public long? MemUsage { get; set; }

   /// <summary>
   /// Id is not nullable, so each row must reference an Entity row with the same key.
   /// </summary>
   [ForeignKey("Id")]
   public virtual Entity Entity { get; set; }
}
