/*
 * Maps a proxy from either the version 7 or the version 8 REST payload into one record keyed by
 * proxy id. Each parser deserializes the token, rejects a missing id, copies the shared fields and
 * converts REST enums through the converter of its own API version; any failure comes out as
 * ObjectParseException. The version 8 path also takes an optional map from proxy id to pool id to
 * fill ProxyPoolId. ParseV8IdOnly reads just the id from the same payload shape.
 */
namespace MelneRio.Collector.Vbm.Models;

using MelneRio.Enums;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;

using Newtonsoft.Json.Linq;

using RestV7 = MelneRio.Collector.Vbm.Rest.OpenApiV7;
using RestV8 = MelneRio.Collector.Vbm.Rest.OpenApiV8;
using CylenoType = MelneRio.Enums;

public class VbmProxy : Record
{
	public static readonly Guid ClassId = Guid.Parse("BE7BFBA5-A75E-4C80-8F2B-027C62F56D91");

	public const string CollectionName = "CollectionProxies";

	private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, "Proxy", typeof(VbmProxy)));

	public static ClassInfo ClassInfo => LazyClassInfo.Value;

	public VbmProxy() : base(ClassInfo)
	{
	}

	[RecordKey]
	public Guid Id { get; set; }

	[RecordField]
	public CylenoType.VbmProxyType Type { get; set; }

	[RecordField]
	public Guid? ProxyPoolId { get; set; }

	[RecordField]
	public string? HostName { get; set; }

	[RecordField]
	public string? Fqdn { get; set; }

	[RecordField]
	public string? Description { get; set; }

	[RecordField]
	public int? Port { get; set; } = null;

	[RecordField]
	public int? ThreadsNumber { get; set; } = null;

	[RecordField]
	public bool? EnableNetworkThrottling { get; set; } = null;

	[RecordField]
	public long? ThrottlingValue { get; set; } = null;

	[RecordField]
	public VbmProxyThrottlingUnit? ThrottlingUnit { get; set; } = null;

	[RecordField]
	public bool? UseInternetProxy { get; set; } = null;

	[RecordField]
	public VbmProxyInternetProxyType? InternetProxyType { get; set; } = null;

	[RecordField]
	public VbmProxyStatus Status { get; set; }

	[RecordField]
	public VbmProxyOperatingSystem? OperatingSystem { get; set; }

	[RecordField]
	public VbmProxyMaintenanceModeState? MaintenanceModeState { get; set; }

	[RecordField]
	public double? CpuUsagePercent { get; set; } = null;

	[RecordField]
	public double? MemoryUsagePercent { get; set; } = null;

	/// <summary>
	/// Version 7 sets ThreadsNumber but no pool, maintenance state or usage figures, and it fixes
	/// OperatingSystem to Windows rather than reading it from the payload.
	/// </summary>
	internal static VbmProxy ParseV7(JToken src)
	{
		try
		{
			ArgumentNullException.ThrowIfNull(src);

			var result = src.ToObject<RestV7.RESTProxy>() ??
				throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

			var id = result.Id;

			// A payload without an id is rejected, since Id is the record key.
			if (id == null)
				throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");

			// Optional enums are converted only when present, so an absent throttling unit or
			// internet proxy type stays null instead of reaching the converter.
			return new VbmProxy
			{
				// Generic properties
				Id = id.Value,
				Type = RestV7.EnumConverter.Convert(result.Type),
				HostName = result.HostName,
				Fqdn = result.Fqdn,
				Description = result.Description,
				Port = result.Port,
				UseInternetProxy = result.UseInternetProxy,
				Status = RestV7.EnumConverter.Convert(result.Status),

				// Advanced properties
				ThreadsNumber = result.ThreadsNumber,
				EnableNetworkThrottling = result.EnableNetworkThrottling,
				ThrottlingValue = result.ThrottlingValue,
				ThrottlingUnit = result.ThrottlingUnit == null ? null : RestV7.EnumConverter.Convert(result.ThrottlingUnit.Value),
				InternetProxyType = result.InternetProxyType == null ? null : RestV7.EnumConverter.Convert(result.InternetProxyType.Value),

				// Other properties
				OperatingSystem = VbmProxyOperatingSystem.Windows
			};
		}
		catch (Exception ex)
		{
			throw new ObjectParseException(ex);
		}
	}

	/// <summary>
	/// Unlike version 7, this leaves ThreadsNumber null, while OperatingSystem and
	/// MaintenanceModeState come from the payload.
	/// </summary>
	internal static VbmProxy ParseV8(
		JToken src,
		IReadOnlyDictionary<Guid, Guid>? proxy2pool)
	{
		try
		{
			ArgumentNullException.ThrowIfNull(src);

			var result = src.ToObject<RestV8.RESTProxy>() ??
				throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

			var id = result.Id;

			if (id == null)
				throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");

			var proxy = new VbmProxy
			{
				// Generic properties
				Id = id.Value,
				Type = RestV8.EnumConverter.Convert(result.Type),
				HostName = result.HostName,
				Fqdn = result.Fqdn,
				Description = result.Description,
				Port = result.Port,
				UseInternetProxy = result.UseInternetProxy,
				Status = RestV8.EnumConverter.Convert(result.Status),

				// Advanced properties
				EnableNetworkThrottling = result.EnableNetworkThrottling,
				ThrottlingValue = result.ThrottlingValue,
				ThrottlingUnit = result.ThrottlingUnit == null ? null : RestV8.EnumConverter.Convert(result.ThrottlingUnit.Value),
				InternetProxyType = result.InternetProxyType == null ? null : RestV8.EnumConverter.Convert(result.InternetProxyType.Value),

				// Other properties
				OperatingSystem = RestV8.EnumConverter.Convert(result.OperatingSystem),
				MaintenanceModeState = RestV8.EnumConverter.Convert(result.MaintenanceModeState)
			};

			// A null map, or a proxy id missing from it, leaves ProxyPoolId null. The map is
			// looked up by proxy id and yields the pool id.
			if (proxy2pool != null && proxy2pool.TryGetValue(proxy.Id, out var poolId))
				proxy.ProxyPoolId = poolId;

			// CPU and memory usage are kept only for a proxy reported OnLine. For any other status
			// both stay null, even if the payload carries numbers.
			if (proxy.Status == VbmProxyStatus.OnLine)
			{
				proxy.CpuUsagePercent = result.CpuUsagePercent;
				proxy.MemoryUsagePercent = result.MemoryUsagePercent;
			}

			return proxy;
		}
		catch (Exception ex)
		{
			throw new ObjectParseException(ex);
		}
	}

	/// <summary>
	/// Deserializes the whole proxy object but returns only its id. A null token, failed
	/// deserialization or missing id all surface as ObjectParseException.
	/// </summary>
	internal static Guid ParseV8IdOnly(JToken src)
	{
		try
		{
			ArgumentNullException.ThrowIfNull(src);

			var result = src.ToObject<RestV8.RESTProxy>() ??
				throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

			var id = result.Id ??
				throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");

			return id;
		}
		catch (Exception ex)
		{
			throw new ObjectParseException(ex);
		}
	}
}
