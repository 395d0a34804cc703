/*
 * Holds one organization's sync state, keyed by organization id and built from a version 8 REST
 * payload. Parse checks the input and the API version, then routes to ParseV8. ParseV8
 * deserializes the payload, copies the organization id, and fills the last-sync and current-sync
 * fields only when the matching sub-object is present; otherwise they stay null. HasFullCache then
 * reads the last-sync fields to decide whether a complete cache can be assumed.
 */
namespace MelneRio.Collector.Vbm.Models;

using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Rest.OpenApiV8;
using MelneRio.Collector.Vbm.Util;

using Newtonsoft.Json.Linq;

using System;

public class VbmOrganizationSyncState : Record
{
	public static readonly Guid ClassId = Guid.Parse("1EB58B0F-4B22-4836-925F-43B415FDA5C4");

	public const string CollectionName = "CollectionOrganizationSyncStates";

	private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, "OrganizationSyncState", typeof(VbmOrganizationSyncState)));

	public static ClassInfo ClassInfo => LazyClassInfo.Value;

	public VbmOrganizationSyncState() : base(ClassInfo)
	{
	}

	[RecordKey]
	public Guid OrganizationId { get; set; }

	[RecordField]
	public DateTime? LastSyncStartTime { get; set; }

	[RecordField]
	public DateTime? LastSyncEndTime { get; set; }

	[RecordField]
	public VbmOrganizationLastSyncStateType? LastSyncType { get; set; }

	[RecordField]
	public VbmOrganizationLastSyncStateResult? LastSyncResult { get; set; }

	[RecordField]
	public string? LastSyncError { get; set; }

	[RecordField]
	public DateTime? CurrentSyncScheduledTime { get; set; }

	[RecordField]
	public DateTime? CurrentSyncStartTime { get; set; }

	[RecordField]
	public VbmOrganizationCurrentSyncStateType? CurrentSyncType { get; set; }

	[RecordField]
	public VbmOrganizationCurrentSyncStateStatus? CurrentSyncStatus { get; set; }

	/// <summary>
	/// Every failure ends here wrapped in ObjectParseException. That includes a null token, a token
	/// that is not a JSON object (the cast throws) and an API version other than 8.
	/// </summary>
	internal static VbmOrganizationSyncState Parse(int apiVersion, JToken src)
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
	/// Has no try block of its own, so a direct caller sees the raw deserialization error or
	/// ArgumentOutOfRangeException rather than ObjectParseException.
	/// </summary>
	internal static VbmOrganizationSyncState ParseV8(JObject src)
	{
		var organizationSyncState = src.ToObject<RESTOrganizationSyncState>() ??
			throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

		var result = new VbmOrganizationSyncState
		{
			OrganizationId = organizationSyncState.OrganizationId
		};

		if (organizationSyncState.LastSyncState != null)
		{
			// The start and end of the last sync are read without null checks. The current-sync
			// times below use ?. instead, so a missing scheduled or start time becomes null. All
			// times are stored as UTC DateTime values.
			result.LastSyncStartTime = organizationSyncState.LastSyncState.StartTime.UtcDateTime;
			result.LastSyncEndTime = organizationSyncState.LastSyncState.EndTime.UtcDateTime;
			result.LastSyncType = EnumConverter.Convert(organizationSyncState.LastSyncState.Type);
			result.LastSyncResult = EnumConverter.Convert(organizationSyncState.LastSyncState.Result);
			result.LastSyncError = organizationSyncState.LastSyncState.Error;
		}

		if (organizationSyncState.CurrentSyncState != null)
		{
			result.CurrentSyncScheduledTime = organizationSyncState.CurrentSyncState.ScheduledTime?.UtcDateTime;
			result.CurrentSyncStartTime = organizationSyncState.CurrentSyncState.StartTime?.UtcDateTime;
			result.CurrentSyncType = EnumConverter.Convert(organizationSyncState.CurrentSyncState.Type);
			result.CurrentSyncStatus = EnumConverter.Convert(organizationSyncState.CurrentSyncState.Status);
		}

		return result;
	}

	/// <summary>
	/// True after any incremental sync, whatever its result, or after a full sync that succeeded. A
	/// full sync with a failed result gives false, and so does no last sync at all, where both
	/// fields are null.
	/// </summary>
	public bool HasFullCache()
	{
		return
			LastSyncType == VbmOrganizationLastSyncStateType.Incremental ||
			(LastSyncType == VbmOrganizationLastSyncStateType.Full && LastSyncResult == VbmOrganizationLastSyncStateResult.Success);
	}

	/// <summary>
	/// The organization's sites that changed, and whether the event history reaches back to the creation of its
	/// oldest site: what the events would tell of the organization, which the event sync attaches to none
	/// (SyncEvents passes no organizations), so they stay empty and false.
	/// </summary>
	internal HashSet<string> ChangedSite { get; } = new();

	internal bool OldestSiteCreationEventTimeFound { get; set; }
}
