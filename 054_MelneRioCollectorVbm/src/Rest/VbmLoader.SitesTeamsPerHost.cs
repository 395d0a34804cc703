/*
 * Loads the sites and teams of one host's organizations into the shared collection. LoadSites
 * reads the host's organizations and, for each one, purges or fully syncs its sites according to
 * its stored site sync state. It then processes queued site events through EventParser.
 * SyncAllOrganizationTeams runs a full team sync per known organization, and TeamEventParser turns
 * team events into records. Both parsers rely on the shared organizations map, endpoint and
 * cancellation token, and return null when an event should yield no record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Data.Dal;
using MelneRio.Collector.Vbm.DataAccess;
using MelneRio.Collector.Vbm.Extensions;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Util;
using MelneRio.Logging;
using SelvoVio;

namespace MelneRio.Collector.Vbm.Rest
{
    internal partial class VbmLoader : VbmLoaderBase
    {
        private async Task LoadSites()
        {
            await using (var dbContext = new CollectorDbContext(collection.Config, Log))
            {
                // Organizations with state None need no site work and are filtered out before the
                // loop.
                var organizations = (await organizationManager.GetOrganizations(hostId, dbContext, cancel)).Values
                    .Where(o => o.SiteSyncState != DbOrganization.SyncState.None);

                foreach (var org in organizations)
                {
                    if (org.SiteSyncState == DbOrganization.SyncState.Purge)
                    {
                        Log.Information("Deleting all sites for organization {organizationId}", org.OrganizationId);

                        await collection.DeleteAllRecords(org.OrganizationId, cancel);
                    } 
                    else if (org.SiteSyncState == DbOrganization.SyncState.Sync)
                    {
                        Log.Information("Syncing all sites for organization {organizationId}", org.OrganizationId);

                        if (!await SyncAllSites(org.OrganizationId))
                            continue;
                    }

                    // The state returns to None after a purge or a sync; a skipped or failed
                    // resync stays requested for the next run.
                    await organizationManager.UpdateByOrgId(org.Id, o => 
                        o.SiteSyncState = DbOrganization.SyncState.None, dbContext, cancel);
                }
            }

            // Events run after the loop for every organization of the host, whether or not any
            // purge or sync above succeeded.
            await ProcessEvents<VbmSite>(hostId, DbEvent.Object.Site, eventManager, collection, EventParser, cancel);
        }

        private async Task<bool> SyncAllSites(Guid orgId)
        {
            // A full sync needs a recorded organization sync state with a full cache. Returning
            // false here leaves the organization's state at Sync, so it is tried again later.
            if (!organizationSyncStates.TryGetValue(orgId, out var syncState) || !syncState.HasFullCache())
            {
                Log.Warning("Skipping full data sync for sites in organization {orgId} (hasSyncState: {hasSyncState}, " +
                    "lastType: {lastSyncType}, lastResult: {lastSyncResult})", orgId, syncState != null, syncState?.LastSyncType, syncState?.LastSyncResult);
                return false;
            }

            var pageSize = MonitorServiceSettings.CollectorVbmRestRecordsPerPageOrg;
            var options = new Dictionary<string, string>()
            {
                { "dataSource", "PreferLocal" },
                { "includePersonalSites", "true" },
                { "includeSearchSites", "true" }
            };

            // The item parser is synchronous, so it is wrapped in a completed task and always
            // reports true alongside the parsed site, tagged with orgId.
            var res = await SyncGenericArrayPaged(endpoint, $"Organizations/{orgId}/Sites", pageSize, collection,
                src => Task.FromResult((true, VbmSite.Parse(ApiVersion, src, orgId))), cancel, options: options);

            if (res.Ok)
            {
                // Outdated records are removed only under this organization's key and only after
                // every page was read. Otherwise sites on pages never reached would be treated as
                // outdated.
                var parentUid = VbmOrganization.CreateKeyUid(orgId);
                await collection.DeleteOutdatedRecords(parentUid, cancel);
            }

            return res.Ok;
        }

        private async Task<VbmSite> EventParser(DbEvent @event)
        {
            var eventObj = JToken.Parse(@event.Payload);
            // Site ids stay strings here, while TeamEventParser parses team ids as GUIDs.
            var objId = (string)eventObj["objectId"]; 
            // Guid.Parse throws if organizationId is missing or is not a GUID, so a malformed
            // payload fails the event instead of being skipped.
            var orgId = Guid.Parse((string)eventObj["organizationId"]);
            
            if (!organizations.ContainsKey(orgId))
            {
                Log.Verbose("Skipping VbmSite event\r\n" + @event.ToJson(Formatting.Indented));
                return null;
            }

            // Delete events build a tombstone from the ids and ETag without calling the server.
            if (@event.EventType == DbEvent.Event.Delete)
                return VbmSite.MakeDeleted(objId, orgId, @event.ETag);

            try
            {
                var json = await RawRequest(endpoint, $"Organizations/{orgId}/Sites/{objId}", cancel);

                return VbmSite.Parse(ApiVersion, json, orgId);
            }
            catch (RestException ex) when (ex.HttpStatusCode == System.Net.HttpStatusCode.NotFound)
            {
                // A 404 means the site no longer exists on the server, so no record is produced.
                // Other REST errors propagate.
                return null;
            }
        }

        private async Task ResetTeamSyncStates(CollectorDbContext dbContext)
        {
            // Clears the team sync state of every organization of this host in one update.
            await organizationManager.UpdateByHostId(hostId, o => o.TeamSyncState = DbOrganization.SyncState.None,
                dbContext, cancel);
        }

        private async Task SyncAllOrganizationTeams()
        {
            // The compound &= still awaits SyncAllTeams for every organization after an earlier
            // failure; it only records that something failed.
            var ok = true;

            foreach (var org in organizations.Values)
                ok &= await SyncAllTeams(org.Id);

            if (ok)
            {
                // Cleanup and the property update run only when every organization synced, so one
                // failed organization cannot delete the teams of the others.
                await collection.DeleteOutdatedRecords(cancel);
                await collection.UpdatePropertiesAsync(cancel, null, null, null, true, null);
            }
        }

        private async Task<VbmTeam> TeamEventParser(DbEvent @event)
        {
            var eventObj = JToken.Parse(@event.Payload);
            // Unlike site ids, a team objectId that is not a GUID makes this parser throw.
            var objId = Guid.Parse((string)eventObj["objectId"]);
            var orgId = Guid.Parse((string)eventObj["organizationId"]);

            if (!organizations.ContainsKey(orgId))
            {
                Log.Verbose("Skipping VbmTeam event\r\n" + @event.ToJson(Formatting.Indented));
                return null;
            }

            if (@event.EventType == DbEvent.Event.Delete)
                return VbmTeam.MakeDeleted(objId, orgId, @event.ETag);

            try
            {
                var json = await RawRequest(endpoint, $"Organizations/{orgId}/Teams/{objId}", cancel);

                return VbmTeam.Parse(ApiVersion, json, orgId);
            }
            catch (RestException ex) when (ex.HttpStatusCode == System.Net.HttpStatusCode.NotFound)
            {
                // The team was removed after the event was raised, so the event is dropped.
                return null;
            }
        }
    }
}
