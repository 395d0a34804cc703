/*
 * Copies Microsoft 365 teams and users, per organization, from the REST endpoint into a stateful
 * collection, with one path for API version 7 and below and another for later versions. The V7
 * methods page through each organization's array, purge that organization's outdated rows when its
 * paging succeeded, and purge collection-wide only if every organization succeeded. The V8 methods
 * first obtain a collection start date from the event history. With that date, a collection
 * without history gets a full sync of each organization, and one with history applies requested
 * resyncs and queued events. On normal completion, each run that passes BeginUpdate ends with
 * EndUpdate.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using MelneRio.Collector.Util;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Util;
using SelvoVio;
using Cyleno.StructuredLogging.Context;
using static Cyleno.StructuredLogging.LogContextExtensions;

namespace MelneRio.Collector.Vbm.Rest
{
    internal partial class VbmLoader : VbmLoaderBase
    {
        /// <summary>
        /// Full paged reload of every organization's teams, used where no event stream is
        /// consulted; allOk records whether every organization's paging succeeded.
        /// </summary>
        protected async Task SyncTeamsV7(Endpoint endpoint, IReadOnlyDictionary<Guid, VbmOrganization> organizations,
            IVbmCollectionStateful collection, CancellationToken cancel)
        {
            using var logOp = Log.Operation();

            // When BeginUpdate reports false, the method returns at once without paging, purging
            // or calling EndUpdate.
            if (!await collection.BeginUpdate(ApiVersion, cancel))
            {
                return;
            }

            bool allOk = true;
            int recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPageOrg;

            // One dictionary instance is reused for every organization's request, so each call
            // asks for dataSource=PreferLocal.
            var urlQuery = new Dictionary<string, string> { { "dataSource", "PreferLocal" } };

            foreach (var organization in organizations.Values)
            {
                // The parse callback wraps its result in an already completed task flagged true;
                // organization.Id is captured per loop pass, so each parsed team is tied to the
                // organization whose URL was paged.
                SyncResult syncResult = await SyncGenericArrayPaged(
                    endpoint,
                    $"Organizations/{organization.Id}/Teams",
                    recordsPerPage, collection,
                    src => Task.FromResult((true, VbmTeam.Parse(ApiVersion, src, organization.Id))),
                    cancel,
                    urlQuery: urlQuery
                    );

                if (syncResult.Ok)
                {
                    // The purge is limited to this organization's Uid and happens only after a
                    // successful paging, so a failed organization keeps its previous rows.
                    await collection.DeleteOutdatedRecords(organization.Key.Uid, cancel);
                }

                // Example: results true, false, true leave allOk false, which skips the
                // collection-wide purge below.
                allOk &= syncResult.Ok;
            }

            if (allOk)
            {
                // Runs only if no organization failed; with an empty organization map allOk stays
                // true and the purge still runs.
                await collection.DeleteOutdatedRecords(cancel);
            }

            await collection.EndUpdate(cancel);
        }

        /// <summary>
        /// Event-driven team sync: it needs a start date, then chooses between a full
        /// per-organization restore and applying requested syncs plus queued team events.
        /// </summary>
        protected async Task SyncTeamsV8(Endpoint endpoint, OrganizationManager organizationManager, EventManager eventManager,
            IReadOnlyDictionary<Guid, VbmOrganization> organizations,
            IReadOnlyDictionary<Guid, VbmOrganizationSyncState> organizationSyncStates,
            Guid hostId, IVbmCollectionStateful collection, CancellationToken cancel)
        {
            using var logOp = Log.Operation();

            // The callback passed here resets TeamSyncState to None for every organization of this
            // host, using the dbContext it is given.
            var collectionStartDate = await EnsureCollectionStartDate(
                    collection, eventManager, hostId, cancel,
                    async dbContext =>
                        {
                            await organizationManager.UpdateByHostId(hostId, o => o.TeamSyncState = DbOrganization.SyncState.None,
                                cancellationToken: cancel, dbContext: dbContext);
                        }
                );

            // A null start date sets the finish text of the log operation and skips the update.
            if (collectionStartDate is null)
            {
                logOp.FinishOperationText = "skip, events not synced";
                return;
            }

            if (!await collection.BeginUpdate(ApiVersion, cancel))
            {
                return;
            }

            // A full sync of one organization's teams, when its cache is complete.
            Task<bool> SyncDataIfApplicable(Guid orgId) =>
                SyncOrganizationData(endpoint, organizationSyncStates, collection, orgId, "Teams",
                    src => VbmTeam.Parse(ApiVersion, src, orgId), cancel);

            // The purges and syncs the organizations ask for, then the queued team events.
            Task LoadEventsAndSyncGroups() =>
                SyncRequestedAndEvents(organizationManager, eventManager, hostId, collection, DbEvent.Object.Team,
                    o => o.TeamSyncState, o => o.TeamSyncState = DbOrganization.SyncState.None, SyncDataIfApplicable,
                    e => ParseOrganizationObjectEvent(endpoint, organizations, e, "Teams",
                        (id, orgId, eTag) => VbmTeam.MakeDeleted(Guid.Parse(id), orgId, eTag),
                        (json, orgId) => VbmTeam.Parse(ApiVersion, json, orgId), cancel),
                    cancel);

            // Visits every organization even after one fails, because allOk is combined with &=
            // rather than checked to stop the loop.
            async Task RestoreStateFromDbForCollectionsWithoutHistory()
            {
                bool allOk = true;
                foreach (var organization in organizations.Values)
                {
                    bool curOk = await SyncDataIfApplicable(organization.Id);
                    allOk &= curOk;
                }

                if (allOk)
                {
                    // Outdated records are purged and collDeleted is set only when every
                    // organization synced; one failure leaves both untouched.
                    await collection.DeleteOutdatedRecords(cancel);

                    await collection.UpdatePropertiesAsync(cancel, collDeleted: true);
                }
            }

            // A collection that has not yet collected history is rebuilt from full syncs;
            // otherwise only the event path runs.
            if (!collection.HistoryCollected)
            {
                await RestoreStateFromDbForCollectionsWithoutHistory();
            }
            else
            {
                await LoadEventsAndSyncGroups();
            }

            await collection.EndUpdate(cancel);
        }

        /// <summary>
        /// Picks the user sync path from ApiVersion; the V7 path receives neither the managers, the
        /// sync states nor the host id.
        /// </summary>
        public Task SyncUsers(Endpoint endpoint, OrganizationManager organizationManager,
            EventManager eventManager, IReadOnlyDictionary<Guid, VbmOrganization> organizations,
            IReadOnlyDictionary<Guid, VbmOrganizationSyncState> organizationSyncStates,
            Guid hostId, IVbmCollectionStateful collection, CancellationToken cancel)
        {
            // Example: ApiVersion 7 goes to SyncUsersV7, while 8 goes to SyncUsersV8.
            if (ApiVersion <= 7)
            {
                return SyncUsersV7(endpoint, organizations, collection, cancel);
            }

            return SyncUsersV8(
                endpoint,
                organizationManager,
                eventManager,
                organizations,
                organizationSyncStates,
                hostId,
                collection,
                cancel
            );
        }

        /// <summary>
        /// Same flow as SyncTeamsV7, but it pages the Users endpoint and parses each element with
        /// VbmUser.Parse.
        /// </summary>
        protected async Task SyncUsersV7(Endpoint endpoint, IReadOnlyDictionary<Guid, VbmOrganization> organizations,
            IVbmCollectionStateful collection, CancellationToken cancel)
        {
            using var logOp = Log.Operation();

            if (!await collection.BeginUpdate(ApiVersion, cancel))
            {
                return;
            }

            bool allOk = true;
            int recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPageOrg;

            var urlQuery = new Dictionary<string, string> { { "dataSource", "PreferLocal" } };

            foreach (var organization in organizations.Values)
            {
                SyncResult syncResult = await SyncGenericArrayPaged(
                    endpoint,
                    $"Organizations/{organization.Id}/Users",
                    recordsPerPage, collection,
                    src => Task.FromResult((true, VbmUser.Parse(ApiVersion, src, organization.Id))),
                    cancel,
                    urlQuery: urlQuery
                );

                if (syncResult.Ok)
                {
                    // Per-organization purge only after that organization's user paging succeeded.
                    await collection.DeleteOutdatedRecords(organization.Key.Uid, cancel);
                }

                allOk &= syncResult.Ok;
            }

            if (allOk)
            {
                await collection.DeleteOutdatedRecords(cancel);
            }

            await collection.EndUpdate(cancel);
        }

        /// <summary>
        /// Same structure as SyncTeamsV8, driven by UserSyncState and DbEvent.Object.User, with
        /// users fetched through SyncOrganizationUsers.
        /// </summary>
        protected async Task SyncUsersV8(Endpoint endpoint, OrganizationManager organizationManager,
            EventManager eventManager, IReadOnlyDictionary<Guid, VbmOrganization> organizations,
            IReadOnlyDictionary<Guid, VbmOrganizationSyncState> organizationSyncStates,
            Guid hostId, IVbmCollectionStateful collection, CancellationToken cancel)
        {
            using var logOp = Log.Operation();

            var collectionStartDate = await EnsureCollectionStartDate(
                    collection, eventManager, hostId, cancel,
                    async dbContext =>
                    {
                        // The callback resets UserSyncState, not TeamSyncState, for every
                        // organization of this host.
                        await organizationManager.UpdateByHostId(hostId, o => o.UserSyncState = DbOrganization.SyncState.None,
                            cancellationToken: cancel, dbContext: dbContext);
                    }
                );

            // Without a start date the update below is skipped.
            if (collectionStartDate is null)
            {
                logOp.FinishOperationText = "skip, events not synced";
                return;
            }

            if (!await collection.BeginUpdate(ApiVersion, cancel))
            {
                return;
            }

            // Unlike the team path, the full sync here goes through SyncOrganizationUsers, which
            // takes no endpoint name or parse callback.
            Task<bool> SyncDataIfApplicable(Guid orgId) =>
                SyncOrganizationUsers(endpoint, organizationSyncStates, collection, orgId, cancel);

            Task LoadEventsAndSyncGroups() =>
                SyncRequestedAndEvents(organizationManager, eventManager, hostId, collection, DbEvent.Object.User,
                    o => o.UserSyncState, o => o.UserSyncState = DbOrganization.SyncState.None, SyncDataIfApplicable,
                    e => ParseOrganizationObjectEvent(endpoint, organizations, e, "Users", VbmUser.MakeDeleted,
                        (json, orgId) => VbmUser.Parse(ApiVersion, json, orgId), cancel),
                    cancel);

            async Task RestoreStateFromDbForCollectionsWithoutHistory()
            {
                bool allOk = true;
                // Every organization is tried; a false result only clears allOk.
                foreach (var organization in organizations.Values)
                {
                    bool curOk = await SyncDataIfApplicable(organization.Id);
                    allOk &= curOk;
                }

                if (allOk)
                {
                    await collection.DeleteOutdatedRecords(cancel);

                    // collDeleted is set only after the collection-wide purge that follows a fully
                    // successful restore.
                    await collection.UpdatePropertiesAsync(cancel, collDeleted: true);
                }
            }

            if (!collection.HistoryCollected)
            {
                await RestoreStateFromDbForCollectionsWithoutHistory();
            }
            else
            {
                await LoadEventsAndSyncGroups();
            }

            // Reached after either branch, closing the update opened by BeginUpdate.
            await collection.EndUpdate(cancel);
        }
    }
}
