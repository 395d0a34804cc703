/*
 * Turns one job session from the REST payload into a flat record with timing, status, placement
 * and statistics. Parse checks the input and sends version 7 to ParseV7 with a repository map and
 * version 8 to ParseV8. It wraps every failure in ObjectParseException. Both readers fill the same
 * fields. ParseV7 looks up proxy and proxy pool in the repository map, while ParseV8 takes them
 * and the ETag straight from the payload. Both clear sentinel end times, take the job id from the
 * "job" link, and copy statistics only when the payload has them.
 */
namespace MelneRio.Collector.Vbm.Models;

using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest.OpenApiV7;
using MelneRio.Enums;
using MelneRio.Collector.Vbm.Rest;
using OpenApiV8 = MelneRio.Collector.Vbm.Rest.OpenApiV8;

public class VbmJobSession : Record
{
    public const string CollectionName = "CollectionJobSession";

    public static new ClassInfo ClassInfo => LazyClassInfo.Value;

    public VbmJobSession() : base(ClassInfo) { }

    /// <summary>
    /// The session id from the payload, used unchanged; CreateKeyUid gives the same value.
    /// </summary>
    [CollectorModels.RecordKey]
    public Guid Id { get; set; }

    /// <summary>
    /// Stays null when the "job" link is missing or its last path segment is not a GUID.
    /// </summary>
    [RecordField]
    public Guid? JobId { get; set; }

    [RecordField]
    public Guid? RepositoryId { get; set; }

    /// <summary>
    /// In version 7 these come from the repository map and stay null when the repository is not in
    /// it.
    /// </summary>
    [RecordField]
    public Guid? ProxyId { get; set; }

    [RecordField]
    public Guid? ProxyPoolId { get; set; }

    [RecordField]
    public DateTime CreationTime { get; set; }

    /// <summary>
    /// Null when the payload has no end time or sends DateTime.MinValue or MaxValue.
    /// </summary>
    [RecordField]
    public DateTime? EndTime { get; set; }

    [RecordField]
    public int Progress { get; set; }

    [RecordField]
    public VbmJobStatus Status { get; set; }

    [RecordField]
    public int RetryCount { get; set; }

    [RecordField]
    public Guid MainSessionId { get; set; }

    [RecordField]
    public bool? WillBeRetried { get; set; }

    [RecordField]
    public string? Details { get; set; }

    #region Statistics
    /// <summary>
    /// Every Statistics_ field stays null when the payload carries no statistics object.
    /// </summary>
    [RecordField]
    public long? Statistics_ProcessingRateBytesPS { get; set; }

    [RecordField]
    public long? Statistics_ProcessingRateItemsPS { get; set; }

    [RecordField]
    public long? Statistics_ReadRateBytesPS { get; set; }

    [RecordField]
    public long? Statistics_WriteRateBytesPS { get; set; }

    [RecordField]
    public long? Statistics_TransferredDataBytes { get; set; }

    [RecordField]
    public long? Statistics_ProcessedObjects { get; set; }

    [RecordField]
    public VbmJobSessionBottleneck? Statistics_Bottleneck { get; set; }
    #endregion

    public static readonly Guid ClassId = Guid.Parse("63F2C5BE-7C20-43D6-A461-113615450E28");
    private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new(ClassId, "JobSession", typeof(VbmJobSession)));

    /// <summary>
    /// The key uid is the session id itself, so a session key can be built from the raw id with no
    /// other input.
    /// </summary>
    internal static Guid CreateKeyUid(Guid sessionId) => sessionId;

    [SuppressMessage("ReSharper", "RedundantSuppressNullableWarningExpression", Justification = "<Pending>")]
    [SuppressMessage("ReSharper", "RedundantAlwaysMatchSubpattern", Justification = "<Pending>")]
    [SuppressMessage("ReSharper", "PatternIsRedundant", Justification = "<Pending>")]
    internal static VbmJobSession Parse(int apiVersion, JToken src, IReadOnlyDictionary<Guid, VbmBackupRepository> repositories)
    {
        try
        {
            // Inside the try, so a null src also reaches callers as ObjectParseException.
            ArgumentNullException.ThrowIfNull(src);

            // Only version 7 uses the repository map; version 8 ignores it. Other versions throw,
            // and the cast throws if src is not an object.
            return apiVersion switch
            {
                7 => ParseV7((JObject)src, repositories),
                8 => ParseV8((JObject)src),
                _ => throw new ArgumentOutOfRangeException(nameof(apiVersion), apiVersion, string.Empty)
            };
        }
        catch (Exception e)
        {
            throw new ObjectParseException(e);
        }
    }

    [SuppressMessage("ReSharper", "NullableWarningSuppressionIsUsed", Justification = "<Pending>")]
    [SuppressMessage("ReSharper", "RedundantAlwaysMatchSubpattern", Justification = "<Pending>")]
    [SuppressMessage("ReSharper", "PatternIsRedundant", Justification = "<Pending>")]
    internal static VbmJobSession ParseV7(JObject src, IReadOnlyDictionary<Guid, VbmBackupRepository> repositories)
    {
        var content = src.ToObject<RESTJobSession>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");
        var session = new VbmJobSession
        {
            Id = content.Id
        };

        // Offsets are converted to UTC DateTime values before storing.
        session.CreationTime = content.CreationTime.UtcDateTime;
        session.EndTime = content.EndTime?.UtcDateTime;
        session.Progress = content.Progress;
        session.Status = Rest.OpenApiV7.EnumConverter.Convert(content.Status);
        session.RetryCount = content.RetryCount;
        session.MainSessionId = content.MainSessionId;
        session.WillBeRetried = content.JobWillBeRetried;
        session.Details = content.Details;
        session.RepositoryId = content.RepositoryId;

        // Treats the extreme DateTime values as "no end time". A session with EndTime equal to
        // DateTime.MinValue is stored with null.
        if (session.EndTime == DateTime.MinValue || session.EndTime == DateTime.MaxValue)
        {
            session.EndTime = null;
        }

        // For an href ending in "/jobs/{guid}", splitting on '/' leaves the GUID as the last
        // segment. With a trailing slash the last segment is empty, TryParse fails, and JobId
        // stays null.
        if (content._links.TryGetValue("job", out var linkHal)
            && !string.IsNullOrEmpty(linkHal.Href))
        {
            var segments = linkHal.Href.Split('/');
            var lastSegment = segments.Last();
            if (Guid.TryParse(lastSegment, out var jobId))
            {
                session.JobId = jobId;
            }
        }

        // The repository id is the lookup key. A repository missing from the map leaves ProxyId
        // and ProxyPoolId null without an error.
        if (repositories.TryGetValue(content.RepositoryId, out var repository))
        {
            session.ProxyId = repository.ProxyId;
            session.ProxyPoolId = repository.ProxyPoolId;
        }

        // The type pattern also rejects null, so absent statistics skip the whole block.
        if (content.Statistics is RESTJobStatistics statistics)
        {
            session.Statistics_ProcessingRateBytesPS = statistics.ProcessingRateBytesPS;
            session.Statistics_ProcessingRateItemsPS = statistics.ProcessingRateItemsPS;
            session.Statistics_ReadRateBytesPS = statistics.ReadRateBytesPS;
            session.Statistics_WriteRateBytesPS = statistics.WriteRateBytesPS;
            session.Statistics_TransferredDataBytes = statistics.TransferredDataBytes;
            session.Statistics_ProcessedObjects = statistics.ProcessedObjects;
            session.Statistics_Bottleneck = Rest.OpenApiV7.EnumConverter.Convert(statistics.Bottleneck);
        }

        return session;
    }

    [SuppressMessage("ReSharper", "RedundantSuppressNullableWarningExpression", Justification = "<Pending>")]
    [SuppressMessage("ReSharper", "RedundantAlwaysMatchSubpattern", Justification = "<Pending>")]
    [SuppressMessage("ReSharper", "PatternIsRedundant", Justification = "<Pending>")]
    internal static VbmJobSession ParseV8(JObject src)
    {
        // Same field mapping as ParseV7, but it uses the version 8 model and the version 8 enum
        // converter.
        var content = src.ToObject<OpenApiV8.RESTJobSession>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");
        var session = new VbmJobSession
        {
            Id = content.Id
        };

        session.CreationTime = content.CreationTime.UtcDateTime;
        session.EndTime = content.EndTime?.UtcDateTime;
        session.Progress = content.Progress;
        session.Status = OpenApiV8.EnumConverter.Convert(content.Status);
        session.RetryCount = content.RetryCount;
        session.MainSessionId = content.MainSessionId;
        session.WillBeRetried = content.JobWillBeRetried;
        session.Details = content.Details;
        session.RepositoryId = content.RepositoryId;
        // Version 8 sends proxy placement directly, so no repository lookup is needed.
        session.ProxyId = content.ProxyId;
        session.ProxyPoolId = content.ProxyPoolId;
        // Only the version 8 reader sets ETag.
        session.ETag = content.ETag;

        // Same sentinel rule as in ParseV7.
        if (session.EndTime == DateTime.MinValue || session.EndTime == DateTime.MaxValue)
        {
            session.EndTime = null;
        }

        // Same link parsing as in ParseV7: a non-GUID last segment leaves JobId null.
        if (content._links.TryGetValue("job", out var linkHal)
            && !string.IsNullOrEmpty(linkHal.Href))
        {
            var segments = linkHal.Href.Split('/');
            var lastSegment = segments.Last();
            if (Guid.TryParse(lastSegment, out var jobId))
            {
                session.JobId = jobId;
            }
        }

        // Statistics are copied only when present; the bottleneck goes through the version 8
        // converter.
        if (content.Statistics is OpenApiV8.RESTJobStatistics statistics)
        {
            session.Statistics_ProcessingRateBytesPS = statistics.ProcessingRateBytesPS;
            session.Statistics_ProcessingRateItemsPS = statistics.ProcessingRateItemsPS;
            session.Statistics_ReadRateBytesPS = statistics.ReadRateBytesPS;
            session.Statistics_WriteRateBytesPS = statistics.WriteRateBytesPS;
            session.Statistics_TransferredDataBytes = statistics.TransferredDataBytes;
            session.Statistics_ProcessedObjects = statistics.ProcessedObjects;
            session.Statistics_Bottleneck = OpenApiV8.EnumConverter.Convert(statistics.Bottleneck);
        }

        return session;
    }
}
