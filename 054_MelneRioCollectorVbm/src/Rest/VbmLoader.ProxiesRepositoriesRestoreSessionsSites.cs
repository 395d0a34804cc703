/*
 * Copies proxies, proxy pools, object storage and backup repositories, restore sessions and sites
 * from a REST endpoint into collector collections, and picks the API v7 or v8 variant by
 * ApiVersion. Each sync brackets its work with BeginUpdate and EndUpdate, fetches records through
 * SyncGenericArrayPaged or SyncGenericArray with a parser lambda, and prunes outdated records only
 * when the fetch reports Ok. Some syncs feed others: proxy pools yield a proxy-to-pool map that
 * SyncProxiesV8 takes, and v7 object storage repositories yield a dictionary that
 * SyncBackupRepositoriesV7 takes, so the producer must run first. Restore sessions loop between a
 * forward pass for new sessions and backward pages of older history, and v8 sites wait on event
 * collection and per-organization sync state.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json.Linq;
using Serilog.Events;
using SelvoVio;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Util;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;
using ECollectionState = MelneRio.Collector.ECollectionState;

#nullable enable

namespace MelneRio.Collector.Vbm.Rest
{
    internal partial class VbmLoader : VbmLoaderBase
    {
        #region Proxy

        #region API v8
        /// <summary>
        /// Takes the proxy-to-pool map built by SyncProxyPools, so pools must be synced before
        /// proxies for the map to be filled.
        /// </summary>
        protected async Task SyncProxiesV8
        (
            Endpoint endpoint, 
            IReadOnlyDictionary<Guid, Guid /*Proxy Id*/> proxy2Pool,
            CollectorModels.IVbmCollectionStateful collection,
            CancellationToken cancel
        )
        {
            using var logOp = Log.Operation();

            try
            {
                // When BeginUpdate reports false the method returns at once, with nothing fetched
                // and EndUpdate not called.
                if (!(await collection.BeginUpdate(ApiVersion, cancel)))
                    return;

                int recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPage;

                // Each page element becomes a proxy through ParseV8 with the pool map, and the
                // parser always reports success, so only the fetch itself can make the result not
                // Ok.
                var result = await SyncGenericArrayPaged(
                    endpoint: endpoint,
                    relativeUrl: "Proxies",
                    recordsPerPage: recordsPerPage,
                    collection: collection,
                    parser: src => Task.FromResult((true, VbmProxy.ParseV8(src, proxy2Pool))),
                    cancel: cancel);

                // Pruning is skipped when the fetch fails, so a partial run does not drive the
                // outdated-record deletion.
                if (result.Ok)
                {
                    await collection.DeleteOutdatedRecords(cancel);
                }

                // EndUpdate runs whether or not the fetch succeeded.
                await collection.EndUpdate(cancel);
            }
            finally
            {
            }
        }
        #endregion

        #endregion
        
        #region Proxy Pools
        /// <summary>
        /// Below API v8 there are no proxy pools, so this returns null and callers must accept a
        /// null map; v8 always yields a non-null dictionary. Example: ApiVersion 7 gives null,
        /// ApiVersion 8 goes to SyncProxyPoolsV8.
        /// </summary>
        public Task<IReadOnlyDictionary<Guid, Guid /*Proxy Id*/>?> SyncProxyPools
        (
            Endpoint endpoint,
            CollectorModels.IVbmCollectionStateful poolCollection,
            CollectorModels.IVbmCollection proxyCollection,
            CancellationToken cancel
        )
        {
            if(ApiVersion <= 7)
                return Task.FromResult((IReadOnlyDictionary<Guid, Guid>?)null);

            return SyncProxyPoolsV8(endpoint, poolCollection, proxyCollection, cancel);
        }

        #region API v8

        /// <summary>
        /// Returns an empty map when BeginUpdate reports false, and otherwise the map collected
        /// while parsing, even if the paged fetch was not Ok.
        /// </summary>
        private async Task<IReadOnlyDictionary<Guid, Guid /*Proxy Id*/>> SyncProxyPoolsV8
        (
            Endpoint endpoint,
            CollectorModels.IVbmCollectionStateful poolCollection,
            CollectorModels.IVbmCollection proxyCollection,
            CancellationToken cancel
        )
        {
            using var logOp = Log.Operation();
            try
            {
                if (!(await poolCollection.BeginUpdate(ApiVersion, cancel)))
                    return new Dictionary<Guid, Guid>(0);

                int recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPage;

                // The parser lambda fills this map as a side effect while pages are parsed, so it
                // holds one entry for each proxy id seen in any fetched pool.
                var proxy2Pool = new Dictionary<Guid, Guid>();

                var result = await SyncGenericArrayPaged(
                    endpoint: endpoint,
                    relativeUrl: "ProxyPools",
                    recordsPerPage: recordsPerPage,
                    collection: poolCollection,
                    parser: src =>
                    {
                        (var pool, var proxies) = VbmProxyPool.ParseV8(src);

                        /*
                         * API v8 tells us ID of all proxies related to specific pool,
                         * but we don't get reference from proxy to pool ID.
                         * Consider that as intended design when proxies are dynamically populated to pool,
                         * but we don't need that information in proxies table.
                         */
                        foreach(var proxyId in proxies)
                            proxy2Pool[proxyId] = pool.Id;

                        // Only the pool is handed back for storage; the proxy ids live on in the
                        // map alone. If one proxy id appears under several pools, the indexer
                        // assignment keeps the pool parsed last.
                        return Task.FromResult((true, pool));
                    },
                    cancel: cancel);

                if (result.Ok)
                {
                    await poolCollection.DeleteOutdatedRecords(cancel);
                }

                await poolCollection.EndUpdate(cancel);

                // After a failed fetch this map may cover only the pages that were parsed before
                // the failure.
                return proxy2Pool;
            }
            finally
            {
            }
        }
        #endregion
        #endregion

        #region Repositories

        /// <summary>
        /// API v7 lists object storage repositories in one unpaged request. The returned dictionary
        /// keyed by Id is the input SyncBackupRepositoriesV7 needs.
        /// </summary>
        public async Task<IReadOnlyDictionary<Guid, VbmObjectStorageRepository>> SyncObjectStorageRepositoriesV7
        (
            Endpoint endpoint, 
            CollectorModels.IVbmCollectionStateful collection,
            CancellationToken cancel
        )
        {
            using var logOp = Log.Operation();

            try
            {
                if (!(await collection.BeginUpdate(ApiVersion, cancel)))
                    return new Dictionary<Guid, VbmObjectStorageRepository>();

                // SyncGenericArray returns the sync result together with the parsed items, which
                // are used below to build the lookup.
                var (syncResult, repos) = await SyncGenericArray(
                    endpoint: endpoint,
                    relativeUrl: "ObjectStorageRepositories",
                    collection: collection,
                    parser: src => Task.FromResult((true, VbmObjectStorageRepository.ParseV7(src))),
                    cancel: cancel);

                if (syncResult.Ok)
                {
                    await collection.DeleteOutdatedRecords(cancel);
                }

                await collection.EndUpdate(cancel);

                // ToDictionary throws if two repositories share an Id.
                return repos.ToDictionary(r => r.Id);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Each backup repository is parsed against the object storage dictionary from
        /// SyncObjectStorageRepositoriesV7, so that call has to come first.
        /// </summary>
        public async Task<IReadOnlyDictionary<Guid, VbmBackupRepository>> SyncBackupRepositoriesV7
        (
            Endpoint endpoint, 
            IReadOnlyDictionary<Guid, VbmObjectStorageRepository> objectRepositories,
            CollectorModels.IVbmCollection collection,
            CancellationToken cancel
        )
        {
            using var logOp = Log.Operation();

            try
            {
                if (!(await collection.BeginUpdate(ApiVersion, cancel)))
                    return new Dictionary<Guid, VbmBackupRepository>();

                var (syncResult, items) = await SyncGenericArray(
                    endpoint: endpoint,
                    relativeUrl: "BackupRepositories",
                    collection: collection,
                    parser: src => Task.FromResult((true, VbmBackupRepository.ParseV7(src, objectRepositories))),
                    cancel: cancel);

                if (syncResult.Ok)
                {
                    await collection.DeleteOutdatedRecords(
                        cancel);
                }

                await collection.EndUpdate(cancel);

                // The dictionary is built from the parsed items even when the fetch was not Ok;
                // duplicate Ids make ToDictionary throw.
                return items.ToDictionary(r => r.Id);
            }
            finally
            {
            }
        }

        /// <summary>
        /// In API v8 a single BackupRepositories feed carries both backup repositories and their
        /// object storages. One paged fetch therefore fills repoCollection directly and gathers
        /// storages for storageCollection.
        /// </summary>
        public async Task<IReadOnlyDictionary<Guid, VbmBackupRepository>> SyncBackupRepositoriesV8
        (
            Endpoint endpoint, 
            CollectorModels.IVbmCollection repoCollection,
            CollectorModels.IVbmCollection storageCollection,
            CancellationToken cancel
        )
        {
            using var logOp = Log.Operation();
            try
            {
                // The repository collection is opened first; if the storage collection then
                // refuses, the method returns without ending the repository update.
                if (!await repoCollection.BeginUpdate(ApiVersion, cancel))
                    return new Dictionary<Guid, VbmBackupRepository>();

                if (!await storageCollection.BeginUpdate(ApiVersion, cancel))
                    return new Dictionary<Guid, VbmBackupRepository>();

                int recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPage;

                // Both lists are filled by the parser closure across all pages, and objectStorages
                // is written only after paging ends.
                List<VbmObjectStorageRepository> objectStorages = new();
                List<VbmBackupRepository> backupRepositories = new();
                var result = await SyncGenericArrayPaged(
                    endpoint: endpoint,
                    relativeUrl: "BackupRepositories",
                    recordsPerPage: recordsPerPage,
                    collection: repoCollection,
                    parser: src =>
                    {
                        // ParseV8 yields a repository and an object storage that is null when the
                        // repository has none, so only non-null storages are kept.
                        var (repo, objStorage) = VbmBackupRepository.ParseV8(src);
                        if(objStorage != null)
                            objectStorages.Add(objStorage);
                        backupRepositories.Add(repo);
                        return Task.FromResult((true, repo));
                    },
                    cancel: cancel);

                if (result.Ok)
                {
                    await repoCollection.DeleteOutdatedRecords(cancel);
                }

                // Storage writes sit in their own try, so a storage failure marks only
                // storageCollection as Error while the repository collection still ends normally;
                // cancellation is not caught here and still propagates.
                try
                {
                    // The gathered storages are written in one UpdatePartial call even after a
                    // failed fetch, but pruning waits for an Ok fetch, as it does for
                    // repositories.
                    await storageCollection.UpdatePartial(objectStorages, cancel);
                    if (result.Ok)
                    {
                        await storageCollection.DeleteOutdatedRecords(cancel);
                    }
                }
                catch (Exception ex) when (ex is not OperationCanceledException)
                {
                    Log.FunctionError(ex);
                    storageCollection.SetState(ECollectionState.Error, $"{ex.Message}");
                }

                // The storage collection is ended before the repository collection, the reverse of
                // the order in which they were opened.
                await storageCollection.EndUpdate(cancel);
                await repoCollection.EndUpdate(cancel);

                // The result holds every parsed repository, including those from a fetch that was
                // not Ok; ToDictionary throws on a duplicate Id.
                return backupRepositories.ToDictionary(r => r.Id);
            }
            finally
            {
            }
        }

        #endregion

        #region Restore sessions

        /// <summary>
        /// Repeats two kinds of request. A forward pass asks for sessions that ended after the
        /// newest stored one, and a backward pass takes one page of older sessions, repeating until
        /// history is complete or the collect interval runs out. eventsCollection is only opened
        /// and closed here.
        /// </summary>
        public async Task SyncRestoreSessions
        (
            Endpoint endpoint, 
            CollectorModels.IVbmCollectionStateful sessionsCollection, 
            CollectorModels.IVbmCollection eventsCollection,
            CancellationToken cancel)
        {
            using var logOp = Log.Operation();

            try
            {
                if (!await sessionsCollection.BeginUpdate(ApiVersion, cancel))
                    return;

                if (!await eventsCollection.BeginUpdate(ApiVersion, cancel))
                    return;

                // Restore sessions use the job-session page size, not the general REST page size.
                int recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPageJobSession;
                var collectInterval = MonitorServiceSettings.CollectorVbmCollectIntervalSec.ToTimeSpan();
                var sw = new Stopwatch();

                // On the first run StartDate is set to now, so forward passes start from now and
                // history is read backward from that point.
                if (!sessionsCollection.StartDate.HasValue)
                    await sessionsCollection.UpdatePropertiesAsync(cancel, DateTimeOffset.Now);

                while (true)
                {
                    Dictionary<string, string> qry = new();
                    // The stopwatch is not running on the first pass, so the forward branch always
                    // runs first. Later passes run forward again only after more than
                    // collectInterval has elapsed, and otherwise go to history.
                    if (!sw.IsRunning || sw.Elapsed > collectInterval)
                    {
                        sw.Restart();

                        // AddTicks(1) moves just past the newest stored end time so that session
                        // is not requested again, and the ! asserts the combined value with
                        // StartDate exists. Example: max 10:00:00, StartDate 09:00:00 gives a
                        // query from just after 10:00:00.
                        DateTimeOffset beginDate = (sessionsCollection.MaxObjectDate?.AddTicks(1)).Max(sessionsCollection.StartDate)!.Value;
                        // The "O" format writes the round-trip ISO 8601 form with offset, which
                        // keeps sub-second precision.
                        qry["endTimeFrom"] = beginDate.ToString("O");
                        qry["orderAsc"] = "true";
                        qry["orderBy"] = "EndTime";

                        // The forward result is ignored: no pruning follows, and the loop goes on
                        // to the next pass.
                        _ = await SyncGenericArrayPaged(
                            endpoint: endpoint,
                            relativeUrl: "RestoreSessions",
                            recordsPerPage: recordsPerPage,
                            collection: sessionsCollection,
                            parser: src => Task.FromResult((true, VbmRestoreSession.ParseV8((JObject)src))),
                            cancel: cancel,
                            urlQuery: qry);
                    }
                    else
                    {
                        // When history is already collected this branch is skipped and the loop
                        // breaks right after one forward pass.
                        if (!sessionsCollection.HistoryCollected)
                        {
                            // The history cursor sits one tick before the oldest end time already
                            // read, or at StartDate on the first history step; sorting by EndTime
                            // descending with limit gives one page of the next older sessions.
                            var endTimeTo = (sessionsCollection.LastHistoryDate?.AddTicks(-1)) 
                                ?? sessionsCollection.StartDate!.Value;

                            qry["endTimeTo"] = endTimeTo.ToString("O");
                            qry["limit"] = recordsPerPage.ToString();
                            qry["orderAsc"] = "false";
                            qry["orderBy"] = "EndTime";

                            // The parser closure lowers this to the oldest end time in the page,
                            // and it becomes the next history cursor.
                            DateTimeOffset? minEndTime = null;

                            var earlyRes = await SyncGenericArray(
                                endpoint: endpoint,
                                relativeUrl: "RestoreSessions",
                                collection: sessionsCollection,
                                parser: src => {
                                    var s = VbmRestoreSession.ParseV8((JObject)src);
                                    // The first parsed session seeds the value; each later one is
                                    // folded in through Min.
                                    minEndTime = minEndTime?.Min(s.EndTime) ?? s.EndTime;
                                    return Task.FromResult((true, s));
                                },
                                cancel: cancel,
                                urlQuery: qry);

                            if (earlyRes.syncResult.Ok)
                            {
                                // A full page means older sessions may remain. Example: with 100
                                // per page, 100 fetched gives hasMore and another step before the
                                // new cursor, while 40 fetched marks history as collected.
                                bool hasMore = earlyRes.syncResult.TotalFetched >= recordsPerPage;

                                // Fix last history date
                                await sessionsCollection.UpdatePropertiesAsync(
                                    cancel,
                                    lastHistoryDate: minEndTime,
                                    historyCollected: hasMore ? null : true
                                );

                                // The continue goes back to the loop top, so when the interval has
                                // elapsed meanwhile a forward pass runs before the next history
                                // page.
                                if (hasMore)
                                    continue;   // Next pass for older history records
                            }
                        }

                        // Reached after a failed history fetch, a short last page, or when history
                        // was already complete, which ends the loop.
                        break;
                    }
                }

                // Sessions are closed after events, the reverse of the opening order.
                await eventsCollection.EndUpdate(cancel);
                await sessionsCollection.EndUpdate(cancel);
            }
            finally
            {
            }
        }
        #endregion

        #region Sites

        #region API agnostic

        /// <summary>
        /// Synchronize sites
        /// </summary>
        public Task SyncSites
        (
            Endpoint endpoint,
            OrganizationManager organizationManager,
            EventManager eventManager,
            IReadOnlyDictionary<Guid, VbmOrganization> organizations,
            IReadOnlyDictionary<Guid, VbmOrganizationSyncState> organizationSyncStates,
            Guid hostId, // collector host id
            CollectorModels.IVbmCollectionStateful collection,
            CancellationToken cancel
        )
        {
            // API v7 and earlier use the plain per-organization query; later versions use the
            // event-driven v8 path, which needs the managers, sync states and host id.
            return (ApiVersion <= 7)
                ? SyncSitesV7(endpoint, organizations, collection, cancel)
                : SyncSitesV8(endpoint, organizationManager, eventManager, organizations, organizationSyncStates, hostId, collection, cancel);
        }
        #endregion

        #region API v7

        /// <summary>
        /// Every organization's sites are fetched fully on each run, with a per-organization prune
        /// and then a collection-wide prune.
        /// </summary>
        protected async Task SyncSitesV7
        (
            Endpoint endpoint,
            IReadOnlyDictionary<Guid, VbmOrganization> organizations,
            CollectorModels.IVbmCollectionStateful collection,
            CancellationToken cancel
        )
        {
            using var logOp = Log.Operation();

            try
            {
                if (!(await collection.BeginUpdate(ApiVersion, cancel)))
                    return;

                // Request sites only for organizations
                bool allOk = true;

                // The organization page size applies to every per-organization request, and the
                // same query dictionary is reused for each of them.
                int recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPageOrg;
                var qry = new Dictionary<string, string> {{ "dataSource", "PreferLocal"}, {"includePersonalSites", "true" }};

                foreach (var organization in organizations.Values)
                {
                    // completeFetchRequired is passed as true for each organization's Sites feed.
                    var result = await SyncGenericArrayPaged(
                        endpoint: endpoint,
                        relativeUrl: $"Organizations/{organization.Id}/Sites",
                        recordsPerPage: recordsPerPage,
                        collection: collection,
                        parser: src => Task.FromResult((true, VbmSite.Parse(ApiVersion, src, organization.Id))),
                        cancel: cancel,
                        urlQuery: qry, // Extra parameter for API v7
                        completeFetchRequired: true);

                    if (result.Ok)
                    {
                        // The prune is scoped to this organization's key, so one organization's
                        // success clears only its own stale sites.
                        await collection.DeleteOutdatedRecords(organization.Key.Uid, cancel);
                    }

                    // allOk drops to false after any failure. Example: with three organizations
                    // and the second failing, the first and third still prune their own sites, but
                    // the collection-wide prune below is skipped.
                    allOk &= result.Ok;
                }

                if (allOk)
                {
                    // The collection-wide prune runs only when every organization fetched Ok.
                    await collection.DeleteOutdatedRecords(
                        cancel);
                }

                await collection.EndUpdate(cancel);
            }
            finally
            {
            }
        }
        #endregion

        #region API v8

        /// <summary>
        /// First makes sure events have been collected, then either does the initial
        /// history-dependent sync or syncs only organizations with pending site changes.
        /// </summary>
        protected async Task SyncSitesV8
        (
            Endpoint endpoint,
            OrganizationManager organizationManager,
            EventManager eventManager,
            IReadOnlyDictionary<Guid, VbmOrganization> organizations,
            IReadOnlyDictionary<Guid, VbmOrganizationSyncState> organizationSyncStates,
            Guid hostId, // collector host id
            CollectorModels.IVbmCollectionStateful collection,
            CancellationToken cancel
        )
        {
            using var logOp = Log.Operation();
            try
            {
                // We need to guarantee events already collected when everything below starts
                var collectStartDate = await EnsureCollectionStartDate(collection, eventManager, hostId, cancel, async pgContext =>
                {
                    // Setup required minimum monitor start date to last sites creation event date found for event syncing period
                    VbmSiteEvent? lastSiteEvent = await organizationManager.QueryLastSiteEvent<VbmSiteEvent>(pgContext, cancel);

                    // Delegate last found site event as oldest monitor start date for sites.
                    // This would make site sync to be synced earlier for consistent data.
                    if (lastSiteEvent?.Time is DateTimeOffset dateTime)
                        await SetVbmObjectCollectionStartDate(pgContext, dateTime);
                });

                // This only sets the finish text and does not return; the steps below still run
                // and may overwrite the text.
                if (!collectStartDate.HasValue)
                {
                    logOp.FinishOperationText = $"skip, events not synced";
                }

                // When BeginUpdate reports false the method returns without calling EndUpdate.
                if (!(await collection.BeginUpdate(ApiVersion, cancel)))
                    return;

                // HistoryCollected chooses between the initial path, which waits for the
                // organizations' oldest site creation events, and the incremental path.
                if (!collection.HistoryCollected)
                {
                    // Sync sites with respect to oldest known site creation event
                    await SyncSitesV8Initial();
                }
                else
                {
                    await SyncSitesV8AfterHistory();
                }

                // Apply as many changes as we can at once
                await collection.EndUpdate(cancel);
                // The local functions below are reached only through the calls above.
                return;
            }
            finally
            {
            }

            // The collection's objects date back to the last site event found (its MinObjectDate).
            async Task SetVbmObjectCollectionStartDate(CollectorDbContext dbContext, DateTimeOffset startDate) =>
                await dbContext.Collections.Where(c => c.CollectionId == collection.Id)
                    .ExecuteUpdateAsync(s => s.SetProperty(c => c.MinObjectDate, startDate), cancel);

            // Initial sync will go through event log to locate site creation events from the past,
            // then sync sites using found earliest event time + one more sync initial to update site names (just in case)
            // Regular sync will do this.
            async Task SyncSitesV8Initial()
            {
                // The default outcome is a skip. It is cleared only when ApiVersion is exactly 8
                // and at least one site change is pending, and then replaced with a waiting
                // message, for example "[2 / 3]", while any organization has not found its oldest
                // site creation event.
                logOp.FinishOperationText = $"skip, history not collected";

                // Only for a specific case when site name was changed
                // there is no event about that, we have to sync sites for all organizations.
                if (ApiVersion == 8 &&
                    organizationSyncStates.Sum(s => s.Value.ChangedSite?.Count ?? 0) > 0)
                    logOp.FinishOperationText = null;

                // we need to make sure we're starting from FIRST site creation date
                if (logOp.FinishOperationText == null &&
                    organizationSyncStates.Any(s => !s.Value.OldestSiteCreationEventTimeFound))
                    logOp.FinishOperationText = $"skip, waiting for [{organizationSyncStates.Count(s => s.Value.OldestSiteCreationEventTimeFound)} / {organizationSyncStates.Count}] org event";

                // A null finish text means none of the skip conditions held.
                if (logOp.FinishOperationText == null)
                {
                    await ProcessOrganizations();
                }
            }

            // Both branches below set the finish text, so any text left by the events check
            // earlier is always replaced. Unlike the initial path, the oldest-event flags are not
            // checked here.
            async Task SyncSitesV8AfterHistory()
            {
                // Sync sites if they have change event

                // Only for a specific case when site name was changed
                // there is no event about that, we have to sync sites for all organizations.
                if (ApiVersion == 8 &&
                    organizationSyncStates.Sum(s => s.Value.ChangedSite?.Count ?? 0) > 0)
                    logOp.FinishOperationText = null;

                // When no site change is pending, this turns the text into a skip. When changes
                // are pending the text stays null, so the branch below runs.
                else
                {
                    logOp.FinishOperationText = $"skip, no organizations to sync";
                    // The skip reason is also logged at Debug level.
                    Log.Debug(logOp.FinishOperationText);
                }

                if (logOp.FinishOperationText == null)
                {
                    await ProcessOrganizations();
                }
            }

            // Fetches each organization's Sites feed with no extra query. After history is
            // collected, an organization with a non-empty Id is fetched only when its sync state
            // lists at least one changed site, and an organization with Guid.Empty is always
            // fetched.
            async Task ProcessOrganizations()
            {
                int recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPageOrg;
                foreach (var organization in organizations.Values)
                {
                    // "After history" case - filter organizations with known site change events
                    if (collection.HistoryCollected &&
                        organization.Id != Guid.Empty &&
                        !(organizationSyncStates.TryGetValue(organization.Id, out var orgState) &&
                            orgState.ChangedSite?.Count > 0))
                    {
                        // Example: an organization with no sync state entry, or with a null or
                        // empty ChangedSite, is passed over in incremental mode.
                        continue;
                    }

                    // Unlike v7, no dataSource query and no completeFetchRequired flag are passed.
                    var result = await SyncGenericArrayPaged(
                        endpoint: endpoint,
                        relativeUrl: $"Organizations/{organization.Id}/Sites",
                        recordsPerPage: recordsPerPage,
                        collection: collection,
                        parser: src => Task.FromResult((true, VbmSite.Parse(ApiVersion, src, organization.Id))),
                        cancel: cancel);

                    if (result.Ok)
                    {
                        // Only the per-organization prune runs on this path; v8 has no
                        // collection-wide prune.
                        await collection.DeleteOutdatedRecords(organization.Key.Uid, cancel);
                    }
                }
            }
        }
        #endregion
        #endregion

        #region Teams

        #region API agnostic

        /// <summary>
        /// Sends teams to the v7 or v8 routine by ApiVersion, with the same split and arguments as
        /// SyncSites.
        /// </summary>
        public Task SyncTeams
        (
            Endpoint endpoint,
            OrganizationManager organizationManager,
            EventManager eventManager,
            IReadOnlyDictionary<Guid, VbmOrganization> organizations,
            IReadOnlyDictionary<Guid, VbmOrganizationSyncState> organizationSyncStates,
            Guid hostId, // collector host id
            CollectorModels.IVbmCollectionStateful collection,
            CancellationToken cancel
            )
        {
            return (ApiVersion <= 7)
                ? SyncTeamsV7(endpoint, organizations, collection, cancel)
                : SyncTeamsV8(endpoint, organizationManager, eventManager, organizations, organizationSyncStates, hostId, collection, cancel);
        }
        #endregion
        #endregion
    }
}
