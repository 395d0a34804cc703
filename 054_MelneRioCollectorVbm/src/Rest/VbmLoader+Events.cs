using System.Net;
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using SelvoVio;

namespace MelneRio.Collector.Vbm.Rest;

/// <summary>
/// What the event-driven syncs (version 8) of an organization's objects share: a full sync of one organization, the
/// purges and syncs the organizations ask for, and records from the queued events.
/// </summary>
internal partial class VbmLoader
{
    /// <summary>
    /// All objects of one organization (kind: Teams, Users...), read only when the organization's cache is complete
    /// (its sync state); the organization's records the list lacks are deleted after a complete read.
    /// </summary>
    private async Task<bool> SyncOrganizationData<T>(Endpoint endpoint, IReadOnlyDictionary<Guid, VbmOrganizationSyncState> organizationSyncStates,
        IVbmCollectionStateful collection, Guid orgId, string kind, Func<JToken, T> parse, CancellationToken cancel) where T : Record
    {
        if (!organizationSyncStates.TryGetValue(orgId, out var syncState) || !syncState.HasFullCache())
        {
            Log.Warning("Skipping full data sync for {kind} in organization {orgId} (hasSyncState: {hasSyncState})", kind, orgId, syncState != null);
            return false;
        }

        var result = await SyncGenericArrayPaged(endpoint, $"Organizations/{orgId}/{kind}", MonitorServiceSettings.CollectorVbmRestRecordsPerPageOrg,
            collection, src => Task.FromResult((true, parse(src))), cancel, new Dictionary<string, string> { ["dataSource"] = "PreferLocal" });
        if (result.Ok)
            await collection.DeleteOutdatedRecords(VbmOrganization.CreateKeyUid(orgId), cancel);
        return result.Ok;
    }

    /// <summary>
    /// Applies the purge or full sync that each organization of the host asks of the collection and clears the request
    /// (a skipped or failed sync stays requested, as for groups), then turns the collection's queued events into records.
    /// </summary>
    private async Task SyncRequestedAndEvents<T>(OrganizationManager organizationManager, EventManager eventManager, Guid hostId,
        IVbmCollectionStateful collection, DbEvent.Object objectType, Func<DbOrganization, DbOrganization.SyncState> requested,
        Action<DbOrganization> clear, Func<Guid, Task<bool>> syncOrganization, Func<DbEvent, Task<T>> eventParser, CancellationToken cancel)
        where T : Record
    {
        await using (var dbContext = new CollectorDbContext(collection.Config, Log))
        {
            var organizations = await organizationManager.GetOrganizations(hostId, dbContext, cancel);
            foreach (var org in organizations.Values.Where(o => requested(o) != DbOrganization.SyncState.None))
            {
                if (requested(org) == DbOrganization.SyncState.Purge)
                    await collection.DeleteAllRecords(VbmOrganization.CreateKeyUid(org.OrganizationId), cancel);
                else if (!await syncOrganization(org.OrganizationId))
                    continue;
                await organizationManager.UpdateByOrgId(org.Id, clear, dbContext, cancel);
            }
        }

        await ProcessEvents(hostId, objectType, eventManager, collection, eventParser, cancel);
    }

    /// <summary>
    /// The record a queued event about an organization's object (objectId, organizationId) gives: a deleted marker
    /// for a delete, else the object as the server has it now; null when the organization is not collected or the
    /// object is gone.
    /// </summary>
    private async Task<T> ParseOrganizationObjectEvent<T>(Endpoint endpoint, IReadOnlyDictionary<Guid, VbmOrganization> organizations,
        DbEvent @event, string kind, Func<string, Guid, long, T> makeDeleted, Func<JToken, Guid, T> parse, CancellationToken cancel)
        where T : class
    {
        var payload = JToken.Parse(@event.Payload);
        var objectId = (string)payload["objectId"];
        var orgId = (Guid)payload["organizationId"];
        if (!organizations.ContainsKey(orgId))
            return null;
        if (@event.EventType == DbEvent.Event.Delete)
            return makeDeleted(objectId, orgId, @event.ETag);

        try
        {
            return parse(await RawRequest(endpoint, $"Organizations/{orgId}/{kind}/{objectId}", cancel), orgId);
        }
        catch (RestException ex) when (ex.HttpStatusCode == HttpStatusCode.NotFound)
        {
            return null;
        }
    }
}
