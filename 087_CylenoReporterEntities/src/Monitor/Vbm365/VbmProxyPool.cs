/*
 * Maps a row of monitor.VbmProxyPool, keyed by a numeric Id, to its uid and server id. It holds
 * references to an Entity and a server, and to the proxies in the pool.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmProxyPool", Schema = "monitor")]
public class VbmProxyPool
{
	[Key]
	[Column("id")]
	public long Id { get; set; }

	[Column("uid")]
	public Guid? Uid { get; set; }

	[Column("vbm_server_id")]
	public long? VbmServerId { get; set; }
	public virtual Entity Entity { get; set; }
	public virtual VbmServer VbmServer { get; set; }
	public virtual ICollection<VbmProxy>? VbmProxies { get; set; }
}
