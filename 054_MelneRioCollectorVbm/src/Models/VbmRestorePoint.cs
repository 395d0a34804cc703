/*
 * Maps a restore point from a version 7 or 8 REST payload into a record whose key is generated
 * from the class id and the payload's string id; that string id is also kept as RawId. Parse
 * checks the input and routes by API version. Both parsers reject a blank id, store BackupTime as
 * UTC, set the organization as ParentKey and copy the deleted flag, and version 8 adds
 * ImmutabilityExpiresOn and ETag. CreateKeyUid and MakeDeleted build the key with the same
 * generator call and inputs as the parsers.
 */
namespace MelneRio.Collector.Vbm.Models;

using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Util;

using Newtonsoft.Json.Linq;

using RestV7 = MelneRio.Collector.Vbm.Rest.OpenApiV7;
using RestV8 = MelneRio.Collector.Vbm.Rest.OpenApiV8;

public class VbmRestorePoint : Record
{
	public static readonly Guid ClassId = Guid.Parse("83A25135-9F09-4867-A502-C41A88CAB013");

	public const string CollectionName = "CollectionRestorePoints";

	private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, "RestorePoint", typeof(VbmRestorePoint)));

	public static ClassInfo ClassInfo => LazyClassInfo.Value;

	public VbmRestorePoint() : base(ClassInfo)
	{
	}

	[RecordKey]
	public Guid Id { get; set; }

	[RecordField]
	public Guid RepositoryId { get; set; }

	[RecordField]
	public string RawId { get; set; }

	[RecordField]
	public DateTime BackupTime { get; set; }

	[RecordField]
	public Guid JobId { get; set; }

	[RecordField]
	public Guid RetrievalId { get; set; }

	[RecordField]
	public Guid OrganizationId { get; set; }

	[RecordField]
	public bool IsExchange { get; set; }

	[RecordField]
	public bool IsSharePoint { get; set; }

	[RecordField]
	public bool IsOneDrive { get; set; }

	[RecordField]
	public bool IsTeams { get; set; }

	[RecordField]
	public bool IsLongTermCopy { get; set; }

	[RecordField]
	public bool IsRetrieved { get; set; }

	[RecordField]
	public DateTime? ImmutabilityExpiresOn { get; set; }

	/// <summary>
	/// True when Exchange, SharePoint or OneDrive is set. A point with only IsTeams set gives false
	/// here and for CanContainGroups.
	/// </summary>
	public bool CanContainUsers => IsExchange || IsSharePoint || IsOneDrive;

	public bool CanContainGroups => IsExchange || IsSharePoint || IsOneDrive;

	/// <summary>
	/// Sites come only from SharePoint points, and teams only from Teams points.
	/// </summary>
	public bool CanContainSites => IsSharePoint;

	public bool CanContainTeams => IsTeams;

	internal static Guid CreateKeyUid(string id)
	{
		return UidGenerator.Generate(ClassId, id);
	}

	/// <summary>
	/// Builds a deletion marker that carries only the generated key, the deleted flag and the given
	/// ETag; every other field keeps its default.
	/// </summary>
	internal static VbmRestorePoint MakeDeleted(string id, long eTag)
	{
		return new VbmRestorePoint
		{
			Id = UidGenerator.Generate(ClassId, id),
			SourceIsDeleted = true,
			ETag = eTag,
		};
	}

	/// <summary>
	/// Accepts versions 7 and 8. Any other version, a null token or a token that is not a JSON
	/// object ends as ObjectParseException.
	/// </summary>
	internal static VbmRestorePoint Parse(int apiVersion, JToken src)
	{
		try
		{
			ArgumentNullException.ThrowIfNull(src);

			return apiVersion switch
			{
				7 => ParseV7((JObject)src),
				8 => ParseV8((JObject)src),
				_ => throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, string.Empty),
			};
		}
		catch (Exception ex)
		{
			throw new ObjectParseException(ex);
		}
	}

	internal static VbmRestorePoint ParseV7(JObject src)
	{
		var restorePoint = src.ToObject<RestV7.RESTRestorePoint>() ??
			throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

		// An id that is null, empty or only whitespace is rejected, because the key is generated
		// from it.
		if (string.IsNullOrWhiteSpace(restorePoint.Id))
			throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");

		// BackupTime is converted to UTC for the record, while SourceDate receives the unconverted
		// BackupTime value.
		return new VbmRestorePoint
		{
			Id = UidGenerator.Generate(ClassId, restorePoint.Id),
			RawId = restorePoint.Id,
			RepositoryId = restorePoint.RepositoryId,
			BackupTime = restorePoint.BackupTime.UtcDateTime,
			JobId = restorePoint.JobId,
			RetrievalId = restorePoint.RetrievalId,
			OrganizationId = restorePoint.OrganizationId,
			IsExchange = restorePoint.IsExchange,
			IsSharePoint = restorePoint.IsSharePoint,
			IsOneDrive = restorePoint.IsOneDrive,
			IsTeams = restorePoint.IsTeams,
			IsLongTermCopy = restorePoint.IsLongTermCopy,
			IsRetrieved = restorePoint.IsRetrieved,

			SourceDate = restorePoint.BackupTime,
			SourceIsDeleted = restorePoint.IsDeleted,

			ParentKey = restorePoint.OrganizationId
		};
	}

	/// <summary>
	/// Same mapping as ParseV7, plus ImmutabilityExpiresOn (null when absent) and the payload's
	/// ETag.
	/// </summary>
	internal static VbmRestorePoint ParseV8(JObject src)
	{
		var restorePoint = src.ToObject<RestV8.RESTRestorePoint>() ??
			throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");

		if (string.IsNullOrWhiteSpace(restorePoint.Id))
			throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object id");

		return new VbmRestorePoint
		{
			Id = UidGenerator.Generate(ClassId, restorePoint.Id),
			RawId = restorePoint.Id,
			RepositoryId = restorePoint.RepositoryId,
			BackupTime = restorePoint.BackupTime.UtcDateTime,
			JobId = restorePoint.JobId,
			RetrievalId = restorePoint.RetrievalId,
			OrganizationId = restorePoint.OrganizationId,
			IsExchange = restorePoint.IsExchange,
			IsSharePoint = restorePoint.IsSharePoint,
			IsOneDrive = restorePoint.IsOneDrive,
			IsTeams = restorePoint.IsTeams,
			IsLongTermCopy = restorePoint.IsLongTermCopy,
			IsRetrieved = restorePoint.IsRetrieved,
			ImmutabilityExpiresOn = restorePoint.ImmutabilityExpiresOn?.UtcDateTime,

			SourceDate = restorePoint.BackupTime,
			SourceIsDeleted = restorePoint.IsDeleted,

			ParentKey = restorePoint.OrganizationId,
			ETag = restorePoint.ETag
		};
	}
}
