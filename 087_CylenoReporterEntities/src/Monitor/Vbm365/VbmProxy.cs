/*
 * Maps a row of monitor.VbmProxy to an entity holding a proxy's host names, port, thread count,
 * throttling flag, status and memory size. It shares its numeric Id with an Entity row. It
 * references a proxy pool, a server and a collection of repositories.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmProxy", Schema = "monitor")]
public class VbmProxy
{
	[Key]
	[Column("id")]
	public long Id { get; set; }

	[Column("uid")]
	public Guid? Uid { get; set; }

	[Column("vbm_server_id")]
	public long? VbmServerId { get; set; }

	[Column("type")]
	public int? Type { get; set; }

	[Column("use_internet_proxy")]
	public bool? UseInternetProxy { get; set; }

	[Column("internet_proxy_type")]
	public int? InternetProxyType { get; set; }

	/// <summary>
	/// Host name and FQDN are capped at 512 characters, while the description stays unbounded.
	/// </summary>
	[Column("host_name")]
	[StringLength(512)]
	public string? HostName { get; set; }

	[Column("fqdn")]
	[StringLength(512)]
	public string? Fqdn { get; set; }

	[Column("description")]
	public string? Description { get; set; }

	[Column("port")]
	public int? Port { get; set; }

	[Column("threads_number")]
	public int? ThreadsNumber { get; set; }

	[Column("enable_network_throttling")]
	public bool? EnableNetworkThrottling { get; set; }

	[Column("status")]
	public int? Status { get; set; }

	[Column("memory_size_bytes")]
	public long? MemorySizeBytes { get; set; }

	[Column("proxy_pool_uid")]
	public Guid? ProxyPoolUid { get; set; }

	/// <summary>
	/// As in VbmObjectStorageRepository, Id is both the primary key and the foreign key to Entity,
	/// giving at most one proxy per Entity.
	/// </summary>
	[ForeignKey(nameof(Id))]
	public virtual Entity? Entity { get; set; }
	public virtual VbmProxyPool? VbmProxyPool { get; set; }
	public virtual VbmServer? VbmServer { get; set; }
	public virtual ICollection<VbmRepository>? VbmRepositories { get; set; }
}
