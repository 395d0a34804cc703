/*
 * Maps one row of monitor.VwVcVcdLink, which pairs a vc_id and a vcd_id with a vc_href. EF Core's
 * Id-suffix naming convention ties VcId to Vc and VcdId to Vcd.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Vcd;

namespace Cyleno.Reporter.Entities.Monitor.CaldeRex;

[Table("VwVcVcdLink", Schema = "monitor")]
public class VwVcVcdLink
{
    [Column("vc_id")]
    public long VcId { get; set; }

    [Column("vcd_id")]
    public long VcdId { get; set; }

    [Required]
    [Column("vc_href")]
    [StringLength(512)]
    public string VcHref { get; set; }

    public virtual Entity? Vc { get; set; }

    public virtual Entity? Vcd { get; set; }

    /// <summary>
    /// This navigation and VcdVcDatastore.VwVcVcdLink point at each other, so EF Core pairs them as
    /// one relationship.
    /// </summary>
    public virtual VcdVcDatastore? VcdVcDatastore { get; set; }
}
