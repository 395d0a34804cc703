/*
 * Maps monitor.VcdProviderDsRelation rows, each linking a host id, a provider id and a datastore
 * id. Its two navigations are the inverse ends of the VcdProviderDsRelations collections on
 * VcdVcDatastore and VcdProviderVdc.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vcd;

[Table("VcdProviderDsRelation", Schema = "monitor")]
public class VcdProviderDsRelation
{
    [Column("host_id")]
    public long HostId { get; set; }

    [Column("provider_id")]
    public long ProviderId { get; set; }

    [Column("datastore_id")]
    public long DatastoreId { get; set; }

    public virtual VcdVcDatastore? VcdVcDatastore { get; set; }

    public virtual VcdProviderVdc? VcdProviderVdc { get; set; }
}
