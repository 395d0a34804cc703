using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.Models;

namespace MelneRio.Collector.Vbm.CollectorModels;

/// <summary>
/// One event of the server's event feed (v8 /Events): its number in the feed, its type, when it started, the
/// object it is about (objectId and organizationId, or jobId, or restorePointId) and the object's ETag. The JSON is
/// kept as it came: it is the payload of the event queued for the object's collection.
/// </summary>
public sealed class VbmEvent
{
    public long EventId { get; init; }
    public VbmEventType Type { get; init; }
    public DateTimeOffset? StartDate { get; init; }
    public string? ObjectId { get; init; }
    public Guid? OrganizationId { get; init; }
    public long ETag { get; init; }
    public JObject Json { get; init; } = new();

    /// <summary>
    /// The collection's object the event is about (VbmEventAttachedData), when the collector keeps it.
    /// </summary>
    public DbEvent.Object? Entity { get; internal set; }
    public Guid ObjectKeyUid { get; internal set; }

    internal static VbmEvent Parse(int apiVersion, JToken src)
    {
        try
        {
            var json = (JObject)src;
            return new VbmEvent
            {
                EventId = (long?)json["id"] ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid event id"),
                Type = new VbmEventType(Enum.TryParse<OpenApiV8.RESTEventType>((string?)json["type"], out var type) ? type : null),
                StartDate = (DateTimeOffset?)json["startDate"],
                ObjectId = (string?)json["objectId"],
                OrganizationId = (Guid?)json["organizationId"],
                ETag = (long?)json["eTag"] ?? 0,
                Json = json,
            };
        }
        catch (Exception ex)
        {
            throw new ObjectParseException(ex);
        }
    }
}

/// <summary>
/// An event type of the feed; a name this collector does not know is unknown.
/// </summary>
public readonly record struct VbmEventType(OpenApiV8.RESTEventType? Value)
{
    public bool IsUnknown => Value is null;
}

/// <summary>
/// Names of the counts and properties the collector keeps about its syncs.
/// </summary>
internal static class VbmSchema
{
    internal static class PropertyNames
    {
        public const string actualCount = nameof(actualCount);
    }
}
