using System.Collections.Concurrent;
using Serilog;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm;

/// <summary>
/// The host's event feed (SyncEvents): the events read in one sync are gathered in a cursor; saving it queues the
/// events about the collections' objects for their loaders (ProcessEvents) and moves the host's token to the newest
/// event. The first save starts the host's epoch: what happened before it is read by the collections' first full
/// sync, so those events are not queued.
/// </summary>
internal partial class EventManager
{
    private readonly CollectorConfig _config;
    private readonly ILogger _log;
    private readonly ConcurrentDictionary<Guid, long> _sequences = new();

    public EventManager(CollectorConfig config, ILogger log)
    {
        _config = config;
        _log = log.ForSourceContext(nameof(EventManager));
    }

    /// <summary>
    /// The host's position in the server's feed: the number of the newest event it was read up to (0 before this
    /// process saved any).
    /// </summary>
    public int Sequence(Guid hostId) => (int)_sequences.GetValueOrDefault(hostId);

    public EventCursor GetCursor() => new();

    public async Task UpdateAndSaveCursorAndState(EventCursor cursor, CollectionStateBasic state, string lastError, CancellationToken cancel)
    {
        var hostId = state.HostId;
        await using var dbContext = new CollectorDbContext(_config, _log);
        long? token = long.TryParse(await GetLastTokenAsync(hostId, dbContext, cancel), out var saved) ? saved : null;
        long? newest = cursor.Events.Count > 0 ? cursor.Events.Max(e => e.EventId) : null;

        if (await GetEpochAsync(hostId, dbContext, cancel) is null)
        {
            await StartEpochAsync(hostId, (newest ?? token)?.ToString(), dbContext, cancel);
        }
        else
        {
            // Oldest first: of two events about one object, the newer one stays queued.
            var events = cursor.Events
                .Where(e => e.Entity is not null && e.EventId > (token ?? long.MinValue))
                .OrderBy(e => e.EventId)
                .Select(e => new DbEvent
                {
                    HostId = hostId,
                    ObjectType = e.Entity!.Value,
                    ObjectKeyUid = e.ObjectKeyUid,
                    EventType = e.Type.Value.ToString().EndsWith("Delete") ? DbEvent.Event.Delete : DbEvent.Event.Update,
                    ETag = e.ETag,
                    Payload = e.Json.ToString(Newtonsoft.Json.Formatting.None),
                })
                .ToList();
            await AddEvents(events, dbContext, cancel);
            if (newest > (token ?? long.MinValue))
                await SetLastTokenAsync(hostId, newest.ToString(), dbContext, cancel);
        }

        _sequences[hostId] = Math.Max(newest ?? 0, token ?? 0);
        _log.Information("Events of host {hostId}: {countName} {count}; {state}", hostId, state.CountName, state.ActualCount, lastError);
    }
}

/// <summary>
/// The events one sync of the feed has read, in the order they came.
/// </summary>
internal sealed class EventCursor
{
    public List<VbmEvent> Events { get; } = new();

    public void Add(IEnumerable<VbmEvent> events) => Events.AddRange(events);
}

/// <summary>
/// The counts of one sync: where the host's feed stood when it began (BaseCount) and how many records it took
/// (ActualCount, the count named CountName).
/// </summary>
internal sealed class CollectionStateBasic
{
    public Guid HostId { get; init; }
    public string CountName { get; init; }
    public int BaseCount { get; init; }
    public int ActualCount { get; set; }
}

internal static class CollectionStateBasicFactory
{
    public static CollectionStateBasic Create(Guid hostId, string countName, Func<Guid, int> sequence) =>
        new() { HostId = hostId, CountName = countName, BaseCount = sequence(hostId) };
}

/// <summary>
/// Whether an event goes to the data repository (the queue of the collections' events) or is passed over.
/// </summary>
internal enum EntityRegisterDecision
{
    Skip,
    RegisterInDataRepo,
}

internal static class EventEntityExtensions
{
    /// <summary>
    /// Whether the collector keeps a collection for the kind of object (changes of it are followed).
    /// </summary>
    public static bool IsRegisteredInAlarms(this DbEvent.Object? entity) => entity.HasValue;
}

/// <summary>
/// What the collector attaches to an event of the feed: the kind of object of its collections it is about and that
/// object's record key; the decision to queue it (only for a known organization when the organizations are given).
/// An event that names no object is empty.
/// </summary>
internal sealed class VbmEventAttachedData
{
    public bool IsEmpty { get; private init; }
    public DbEvent.Object? Entity { get; private init; }
    public EntityRegisterDecision Decision { get; private init; }
    public int EventIdDb { get; private init; }
    public VbmEvent EventEntry { get; private init; }

    public static VbmEventAttachedData Create(ILogger log, VbmEvent ev, CollectorConfig config, EventManager eventManager,
        IReadOnlyDictionary<Guid, VbmOrganization> organizations)
    {
        var json = ev.Json;
        var orgId = ev.OrganizationId ?? Guid.Empty;
        (DbEvent.Object? entity, Guid? key) = ev.Type.Value switch
        {
            OpenApiV8.RESTEventType.OrganizationUserUpdate or OpenApiV8.RESTEventType.OrganizationUserDelete when ev.ObjectId != null =>
                (DbEvent.Object.User, VbmUser.CreateKeyUid(orgId, ev.ObjectId)),
            OpenApiV8.RESTEventType.OrganizationGroupUpdate or OpenApiV8.RESTEventType.OrganizationGroupDelete when ev.ObjectId != null =>
                (DbEvent.Object.Group, VbmGroup.CreateKeyUid(orgId, ev.ObjectId)),
            OpenApiV8.RESTEventType.OrganizationTeamUpdate or OpenApiV8.RESTEventType.OrganizationTeamDelete when ev.ObjectId != null =>
                (DbEvent.Object.Team, VbmTeam.CreateKeyUid(orgId, ev.ObjectId)),
            OpenApiV8.RESTEventType.OrganizationSiteUpdate or OpenApiV8.RESTEventType.OrganizationSiteDelete when ev.ObjectId != null =>
                (DbEvent.Object.Site, VbmSite.CreateKeyUid(orgId, ev.ObjectId)),
            OpenApiV8.RESTEventType.JobUpdate or OpenApiV8.RESTEventType.JobDelete when (Guid?)json["jobId"] is { } jobId =>
                (DbEvent.Object.Job, VbmJob.CreateKeyUid(jobId)),
            OpenApiV8.RESTEventType.JobSelectedItemsChange when (Guid?)json["jobId"] is { } jobId =>
                (DbEvent.Object.JobSelectedItem, VbmJob.CreateKeyUid(jobId)),
            OpenApiV8.RESTEventType.RestorePointUpdate or OpenApiV8.RESTEventType.RestorePointDelete when (string)json["restorePointId"] is { } rpId =>
                (DbEvent.Object.RestorePoint, VbmRestorePoint.CreateKeyUid(rpId)),
            _ => ((DbEvent.Object?)null, (Guid?)null),
        };

        var isEmpty = ev.ObjectId == null && json["jobId"] == null && json["restorePointId"] == null;
        var known = organizations == null || ev.OrganizationId is not { } id || organizations.ContainsKey(id);
        var decision = entity.HasValue && known ? EntityRegisterDecision.RegisterInDataRepo : EntityRegisterDecision.Skip;
        if (decision == EntityRegisterDecision.RegisterInDataRepo)
        {
            ev.Entity = entity;
            ev.ObjectKeyUid = key!.Value;
        }
        else if (!isEmpty)
        {
            log.Verbose("Event {eventId} ({type}) is not queued", ev.EventId, ev.Type.Value?.ToString() ?? "unknown");
        }

        return new VbmEventAttachedData { IsEmpty = isEmpty, Entity = entity, Decision = decision, EventIdDb = (int)ev.EventId, EventEntry = ev };
    }
}
