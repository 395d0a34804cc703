/*
 * Synchronises teams and users of this host's organizations from the VBM REST API into the
 * collector's collection, driven by per-organization sync flags stored in the database. syncTeams
 * and syncUsers read those flags, either purge or fully reload each flagged organization, clear
 * the flag, and then replay queued events for their object type. A full reload proceeds only when
 * organizationSyncStates reports a full cache for the organization; it pages through the
 * organization's endpoint and then removes that organization's outdated records. processUserEvent
 * turns one queued event into a deleted marker, a freshly fetched user, or null when the event is
 * skipped or the user no longer exists.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Concurrent;
using System.Net;
using System.Security.Authentication;
using System.Threading.Tasks;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.Util;
using SelvoVio;

namespace MelneRio.Collector.Vbm.Rest;

internal partial class VbmLoader : VbmLoaderBase
{
    /// <summary> Loads all teams and team members from the VBM server and saves them to the database. </summary>
    private async Task syncTeams()
    {
        // One dbContext serves both the flag reads and the flag resets, and it is disposed before
        // event processing starts.
        await using (var dbContext = new CollectorDbContext(collection.Config, Log))
        {
            var orgs = await organizationManager.GetOrganizations(hostId, dbContext, cancel);
            // Organizations whose flag is None are filtered out, so only Purge and Sync requests
            // reach the loop.
            var jobsSummary = orgs.Values
                .Where(o => o.TeamSyncState != DbOrganization.SyncState.None);

            foreach (var job in jobsSummary)
            {
                // Purge deletes every stored record for the organization without contacting the
                // server, and the flag is cleared afterwards.
                if (job.TeamSyncState == DbOrganization.SyncState.Purge)
                {
                    Log.Information("Deleting all teams for organization {organizationId}", job.OrganizationId);
                    await collection.DeleteAllRecords(job.OrganizationId, cancel);
                }
                else if (job.TeamSyncState == DbOrganization.SyncState.Sync)
                {
                    Log.Information("Syncing all teams for organization {organizationId}", job.OrganizationId);
                    if (!await synFullTeamsForOrg(job.OrganizationId))
                        continue;
                }

                // The flag is reset to None after either branch; a skipped or failed Sync stays
                // requested for the next pass.
                await organizationManager.UpdateByOrgId(job.Id, o =>
                {
                    o.TeamSyncState = DbOrganization.SyncState.None;
                }, dbContext, cancel);
            }
        }

        // process events
        await ProcessEvents(hostId, DbEvent.Object.Team, eventManager, collection, processTeamEvent, cancel);
    }

    /// <summary> Loads all teams and team members from the organization on the VBM server and saves them to the database. </summary>
    /// <returns>True if loaded successfully and can be purged</returns>
    private async Task<bool> synFullTeamsForOrg(Guid orgId)
    {
        // A full reload needs a sync state for orgId whose HasFullCache is true. Otherwise the
        // method returns false, and the caller then leaves the flag set. syncState can be null
        // here, which is why the log arguments use null-conditional access.
        if (!organizationSyncStates.TryGetValue(orgId, out var syncState) || !syncState.HasFullCache())
        {
            Log.Warning(
                "Skipping full data sync for teams in organization {orgId} (hasSyncState: {hasSyncState}, lastType: {lastSyncType}, lastResult: {lastSyncResult})",
                orgId, syncState != null, syncState?.LastSyncType, syncState?.LastSyncResult);
            return false;
        }

        var pageSize = MonitorServiceSettings.CollectorVbmRestRecordsPerPageOrg;
        var reqParams = new Dictionary<string, string>
        {
            ["dataSource"] = "PreferLocal",
        };
        
        // Each item on each page is parsed into a VbmTeam bound to orgId. The tuple's true
        // accompanies every parsed item.
        var syncRes = await SyncGenericArrayPaged(endpoint, $"Organizations/{orgId}/Teams",
            pageSize, collection, src =>
                Task.FromResult((true, VbmTeam.Parse(ApiVersion, src, orgId))), cancel, reqParams);

        if (syncRes.Ok)
        {
            var orgUid = VbmOrganization.CreateKeyUid(orgId);
            // Outdated records for this organization are deleted only after a successful paged
            // load, so a failed load leaves the existing teams untouched by this step.
            await ((IVbmCollection)collection).DeleteOutdatedRecords(orgUid, cancel);
        }

        return syncRes.Ok;
    }

    #region users

    /// <summary>
    /// Clears the user flag for every organization of this host through the caller's dbContext.
    /// </summary>
    private async Task resetUserSyncStates(CollectorDbContext dbContext)
    {
        await organizationManager.UpdateByHostId(hostId, o =>
        {
            o.UserSyncState = DbOrganization.SyncState.None;
        }, dbContext, cancel);
    }

    private async Task syncFullUsers()
    {
        var allOk = true;
        // Every organization is attempted even after a failure, because &= evaluates the awaited
        // call each time. For example, results true, false, true leave allOk false.
        foreach (var org in organizations.Values)
        {
            allOk &= await synFullUsersForOrg(org.Id);
        }

        // The collection-wide cleanup and property update run only when every organization
        // succeeded. With no organizations, allOk stays true and both calls still run.
        if (allOk)
        {
            await ((IVbmCollection)collection).DeleteOutdatedRecords(cancel);
            await collection.UpdatePropertiesAsync(cancel, null, null, null, true, null);
        }
    }

    private async Task syncUsers()
    {
        await using (var dbContext = new CollectorDbContext(collection.Config, Log))
        {
            var orgs = await organizationManager.GetOrganizations(hostId, dbContext, cancel);
            var jobsSummary = orgs.Values
                .Where(o => o.UserSyncState != DbOrganization.SyncState.None);

            foreach (var job in jobsSummary)
            {
                if (job.UserSyncState == DbOrganization.SyncState.Purge)
                {
                    Log.Information("Deleting all users for organization {organizationId}", job.OrganizationId);
                    await collection.DeleteAllRecords(job.OrganizationId, cancel);
                }
                else if (job.UserSyncState == DbOrganization.SyncState.Sync)
                {
                    Log.Information("Syncing all users for organization {organizationId}", job.OrganizationId);
                    // A skipped or failed reload continues the loop, so the flag reset below is
                    // not reached for this organization.
                    if (!await synFullUsersForOrg(job.OrganizationId))
                        continue;
                }

                // As with teams, a skipped or failed Sync stays requested.
                await organizationManager.UpdateByOrgId(job.Id, o =>
                {
                    o.UserSyncState = DbOrganization.SyncState.None;
                }, dbContext, cancel);
            }
        }

        // process events
        await ProcessEvents(hostId, DbEvent.Object.User, eventManager, collection, processUserEvent, cancel);
    }

    private async Task<bool> synFullUsersForOrg(Guid orgId)
    {
        if (!organizationSyncStates.TryGetValue(orgId, out var syncState) || !syncState.HasFullCache())
        {
            Log.Warning(
                "Skipping full data sync for users in organization {orgId} (hasSyncState: {hasSyncState}, lastType: {lastSyncType}, lastResult: {lastSyncResult})",
                orgId, syncState != null, syncState?.LastSyncType, syncState?.LastSyncResult);
            return false;
        }

        var pageSize = MonitorServiceSettings.CollectorVbmRestRecordsPerPageOrg;
        // Copies _syncReqParams and adds or overrides dataSource. The shared dictionary itself is
        // not modified.
        var reqParams = new Dictionary<string, string>(_syncReqParams) // so we omit only orgId
        {
            ["dataSource"] = "PreferLocal",
        };
            
        var syncRes = await SyncGenericArrayPaged(endpoint, $"Organizations/{orgId}/Users",
            pageSize, collection, src =>
                Task.FromResult((true, VbmUser.Parse(ApiVersion, src, orgId))), cancel, reqParams);

        if (syncRes.Ok)
        {
            var orgUid = VbmOrganization.CreateKeyUid(orgId);
            await ((IVbmCollection)collection).DeleteOutdatedRecords(orgUid, cancel);
        }

        return syncRes.Ok;
    }

    private async Task<VbmUser?> processUserEvent(DbEvent @event)
    {
        // parse payload
        var j = (JObject)JToken.Parse(@event.Payload);
        // objectId and organizationId are read with null-forgiving casts. Guid.Parse throws if
        // organizationId is not a valid GUID.
        var userId = (string)j["objectId"]!;
        var orgId = Guid.Parse((string)j["organizationId"]!);

        // skip other orgs.
        if (!organizations.ContainsKey(orgId))
        {
            Log.Verbose("Skipping VbmUser event\r\n" + @event.ToJson(Formatting.Indented));
            return null;
        }

        if (@event.EventType == DbEvent.Event.Delete)
        {
            // Delete events need no server call. The deleted marker carries the event's ETag.
            return VbmUser.MakeDeleted(userId, orgId, @event.ETag);
        }

        // event is either Create, Modify, or Upsert.
        // upserted entities may not exist on the server, we still need to ignore them
        try
        {
            // Fetches the current state of the user from the server. Only a 404 is turned into
            // null; any other RestException propagates to the caller.
            var res = await RawRequest(endpoint, $"Organizations/{orgId}/Users/{userId}", cancel);
            return VbmUser.Parse(ApiVersion, res, orgId);
        }
        catch (RestException ex) when (ex.HttpStatusCode == HttpStatusCode.NotFound)
        {
            return null;
        }
    }
    #endregion
}
