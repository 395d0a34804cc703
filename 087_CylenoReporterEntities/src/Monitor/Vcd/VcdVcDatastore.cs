/*
 * Maps a row of monitor.VcdVcDatastore: a datastore's identity, type, capacity and usage figures,
 * and how many provider VDCs use it. It links one to one with VwVcVcdLink and one to many with
 * VcdProviderDsRelation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.CaldeRex;

namespace Cyleno.Reporter.Entities.Monitor.Vcd;

[Table("VcdVcDatastore", Schema = "monitor")]
public class VcdVcDatastore
{
    [Column("id")]
    public long Id { get; set; }

    [Column("host_id")]
    public long HostId { get; set; }

    /// <summary>
    /// Required makes the column non-nullable, and validation fails on a null or empty string. The
    /// same applies to Href, Name, Type and VcName.
    /// </summary>
    [Required]
    [Column("vc_href")]
    [StringLength(512)]
    public string VcHref { get; set; }

    [Required]
    [Column("href")]
    [StringLength(512)]
    public string Href { get; set; }

    [Required]
    [Column("name")]
    [StringLength(256)]
    public string Name { get; set; }

    /// <summary>
    /// Not nullable, so the column must always hold a value.
    /// </summary>
    [Column("is_enabled")]
    public bool IsEnabled { get; set; }

    [Required]
    [Column("type")]
    [StringLength(64)]
    public string Type { get; set; }

    /// <summary>
    /// These four sizes are non-nullable longs, so a missing value cannot be stored. On new objects
    /// they start at 0.
    /// </summary>
    [Column("capacity_mb")]
    public long CapacityMb { get; set; }

    [Column("used_mb")]
    public long UsedMb { get; set; }

    [Column("provisioned_mb")]
    public long ProvisionedMb { get; set; }

    [Column("requested_mb")]
    public long RequestedMb { get; set; }

    [Required]
    [Column("vc_name")]
    [StringLength(256)]
    public string VcName { get; set; }

    [Column("provider_vdc_count")]
    public int ProviderVdcCount { get; set; }

    public virtual VwVcVcdLink? VwVcVcdLink { get; set; }

    /// <summary>
    /// This stays null until it is loaded or set.
    /// </summary>
    public virtual ICollection<VcdProviderDsRelation>? VcdProviderDsRelations { get; set; }
}
