/*
 * Holds a proxy pool, keyed by pool id, with its name, and carries the ids of the pool's proxies
 * from the version 8 payload. Parse validates the input and routes version 8 to ParseV8.
 * Deconstruct lets a caller split a pool into the record and its proxy id list.
 */
namespace MelneRio.Collector.Vbm.Models;

using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Rest.OpenApiV8;

using Newtonsoft.Json.Linq;

public class VbmProxyPool : Record
{
	public static readonly Guid ClassId = Guid.Parse("740AD2D0-ECC0-43C3-A801-ECE581E9AFBF");

	public const string CollectionName = "CollectionProxyPools";

	private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, "ProxyPool", typeof(VbmProxyPool)));

	public static ClassInfo ClassInfo => LazyClassInfo.Value;

	public VbmProxyPool() : base(ClassInfo)
	{
	}

	[RecordKey]
	public Guid Id { get; set; }

	[RecordField]
	public string? Name { get; set; }

	internal static VbmProxyPool Parse(int apiVersion, JToken src)
	{
		try
		{
			ArgumentNullException.ThrowIfNull(src);

			return apiVersion switch
			{
				8 => ParseV8((JObject)src),
				_ => throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, string.Empty),
			};
		}
		catch (Exception ex)
		{
			throw new ObjectParseException(ex);
		}
	}

	/// <summary>
	/// Not wrapped in a try block, so a direct call throws raw exceptions. A null ProxyIds in the
	/// payload becomes an empty list.
	/// </summary>
	internal static VbmProxyPool ParseV8(JToken src)
	{
		ArgumentNullException.ThrowIfNull(src);
		var proxyPool = src.ToObject<RESTProxyPool>() ??
			throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

		return new VbmProxyPool
		{
			Id = proxyPool.Id,
			Name = proxyPool.Name,
			ProxyIds = proxyPool.ProxyIds ?? []
		};
	}

	/// <summary>
	/// The proxies of the pool: version 8 names them in the pool, not in the proxies.
	/// </summary>
	internal IReadOnlyList<Guid> ProxyIds { get; private init; } = [];

	/// <summary>
	/// Hands back this same instance and the same list, so deconstructing yields no copies.
	/// </summary>
	internal void Deconstruct(out VbmProxyPool pool, out IReadOnlyList<Guid> proxyIds)
	{
		pool = this;
		proxyIds = ProxyIds;
	}
}
