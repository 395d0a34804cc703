/*
 * Mirrors restore points and their protected sites, teams, users and groups from a REST endpoint
 * into five stateful collections. SyncRestorePoints opens all the collections, then repeats rounds
 * until no pass reports more work, and then closes them. Each round runs an incremental
 * change-token sync (SyncPresent, throttled to the collect interval), a retry pass over restore
 * points parked in a database table because their repository was unreachable (SyncOffline),
 * per-organization resyncs or purges (SyncOrganizations), and a paged backwards walk through
 * history (SyncHistorical). Every restore point goes through OnRawRestorePoint and OnRestorePoint,
 * which classify it and fetch its protected objects. A repository found unreachable is recorded in
 * _offlineRepoIds for the rest of the round, and its restore point is stored offline for a later
 * pass.
 */
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using System.Net;
using Serilog;
using Serilog.Events;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using SelvoVio;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;
using MelneRio.Collector.Vbm.Util;

namespace MelneRio.Collector.Vbm.Rest {
    /// <summary>
    /// Holds no sync position of its own: the history bound, change tokens and completion flag live
    /// in _rpCollection, and per-organization progress lives in the organization records.
    /// </summary>
    internal class VbmRestorePointLoaderV7 : VbmLoaderBase {
        readonly Endpoint _endpoint;
        /// <summary>
        /// Repositories found unreachable in the current round. The set is cleared at the start of
        /// every round, and SyncOffline workers add to it concurrently, so additions take a lock on
        /// it.
        /// </summary>
        readonly HashSet<Guid> _offlineRepoIds = new();
        readonly Guid _hostId;
        /// <summary>
        /// Organizations known to the loader. A restore point whose OrganizationId is not a key
        /// here is classified BadOrg, and its objects are not fetched.
        /// </summary>
        readonly IReadOnlyDictionary<Guid, VbmOrganization> _organizations;

        /// <summary>
        /// Main restore point collection. Besides records, it carries the sync position used here
        /// (LastUsn, InitialUsn, LastHistoryDate, MinObjectDate, HistoryCollected) and the Config
        /// and Id used for the offline table.
        /// </summary>
        readonly IVbmCollectionStateful _rpCollection;
        /// <summary>
        /// Child collections for protected objects, filled per restore point by
        /// SyncRestorePointObjects.
        /// </summary>
        readonly IVbmCollectionStateful _rpSitesCollection;
        readonly IVbmCollectionStateful _rpTeamsCollection;
        readonly IVbmCollectionStateful _rpUsersCollection;
        readonly IVbmCollectionStateful _rpGroupsCollection;

        public VbmRestorePointLoaderV7(
            RestClient client,
            Endpoint endpoint,
            Guid hostId,
            IReadOnlyDictionary<Guid, VbmOrganization> organizations,
            IVbmCollectionStateful rpCollection,
            IVbmCollectionStateful rpSitesCollection,
            IVbmCollectionStateful rpTeamsCollection,
            IVbmCollectionStateful rpUsersCollection,
            IVbmCollectionStateful rpGroupsCollection,
            ILogger log)
            : base(client, 7, log) {

            // Each reference argument is required, and a null one throws ArgumentNullException;
            // hostId is a value and is taken as given.
            _endpoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
            _hostId = hostId;
            _organizations = organizations ?? throw new ArgumentNullException(nameof(organizations));

            _rpCollection = rpCollection ?? throw new ArgumentNullException(nameof(rpCollection));
            _rpSitesCollection = rpSitesCollection ?? throw new ArgumentNullException(nameof(rpSitesCollection));
            _rpTeamsCollection = rpTeamsCollection ?? throw new ArgumentNullException(nameof(rpTeamsCollection));
            _rpUsersCollection = rpUsersCollection ?? throw new ArgumentNullException(nameof(rpUsersCollection));
            _rpGroupsCollection = rpGroupsCollection ?? throw new ArgumentNullException(nameof(rpGroupsCollection));
        }

        public async Task SyncRestorePoints(OrganizationManager organizationManager, EventManager eventManager, CancellationToken cancel) {
            using var logOp = Log.Operation();

            // If any collection declines to begin an update, the method returns before anything is
            // synced.
            if (!await _rpCollection.BeginUpdate(ApiVersion, cancel)) {
                return;
            }

            if (!await _rpSitesCollection.BeginUpdate(ApiVersion, cancel)) {
                return;
            }

            if (!await _rpTeamsCollection.BeginUpdate(ApiVersion, cancel)) {
                return;
            }

            if (!await _rpUsersCollection.BeginUpdate(ApiVersion, cancel)) {
                return;
            }

            if (!await _rpGroupsCollection.BeginUpdate(ApiVersion, cancel)) {
                return;
            }

            // Minimum time between incremental change syncs within one call.
            var collectInterval = MonitorServiceSettings.CollectorVbmCollectIntervalSec.ToTimeSpan();

            var stopwatch = new Stopwatch();
            bool hasMoreOffline;
            bool hasMoreOrganizations;
            bool hasMoreHistorical;
            // Each round resets the offline repositories, may sync changes, then runs the three
            // passes, and repeats while any pass reports more work. Example: with 100 records per
            // page and 250 historical records left, SyncHistorical returns true, true, then false,
            // so history alone needs three rounds.
            do {
                // Offline status lasts one round, so a repository that comes back is tried again
                // in the next round.
                _offlineRepoIds.Clear();

                // A stopwatch that has not started yet makes the first round always run
                // SyncPresent; later rounds run it only once collectInterval has passed since the
                // last run.
                if (!stopwatch.IsRunning || stopwatch.Elapsed > collectInterval) {
                    stopwatch.Restart();
                    await SyncPresent(eventManager, cancel);
                }

                // The offline retry runs before organizations and history. Repositories still
                // unreachable are therefore already marked in _offlineRepoIds, and the later
                // passes park their restore points without requesting objects again.
                hasMoreOffline = await SyncOffline(cancel);
                hasMoreOrganizations = await SyncOrganizations(organizationManager, cancel);
                hasMoreHistorical = await SyncHistorical(cancel);
            } while (hasMoreOrganizations || hasMoreHistorical || hasMoreOffline);

            // Collections are closed in the reverse of the order they were opened.
            await _rpGroupsCollection.EndUpdate(cancel);
            await _rpUsersCollection.EndUpdate(cancel);
            await _rpTeamsCollection.EndUpdate(cancel);
            await _rpSitesCollection.EndUpdate(cancel);
            await _rpCollection.EndUpdate(cancel);
        }

        /// <summary>
        /// Performs historical restore points sync.
        /// Downloads the last N records from the list before the lastHistoryDate or minObjectDate.
        /// </summary>
        /// <returns>
        /// True if it needs more sync rounds.
        /// </returns>
        async Task<bool> SyncHistorical(CancellationToken cancel) {
            // Once the whole history has been walked, only incremental changes and offline retries
            // remain.
            if (_rpCollection.HistoryCollected) {
                return false;
            }

            using var logOp = Log.Operation(null, LogEventLevel.Debug);

            var recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPage;

            // Upper bound of the next page: where the previous page stopped, otherwise the
            // collection's MinObjectDate.
            var to = _rpCollection.LastHistoryDate ?? _rpCollection.MinObjectDate;

            // First run: reads the current change token, fixes the upper bound at now, and stores
            // both in the collection.
            if (to is null) {
                var lastUsn = await GetLastUsn(cancel);
                to = DateTimeOffset.Now;

                await _rpCollection.UpdatePropertiesAsync(cancel, lastHistoryDate: (DateTimeOffset)to, initialUsn: lastUsn);
            }

            // Pages run newest first and strictly before 'to'. One tick is subtracted so that the
            // record exactly at the bound, which was the last one handled on the previous page, is
            // not fetched again.
            var parameters = new Dictionary<string, string> {
                { "limit", recordsPerPage.ToString() },
                { "orderAsc", "false" },
                { "to", to.Value.AddTicks(-1).ToString("O") }
            };

            // Ends as the BackupTime of the last record handled. Pages are newest first, so that
            // is the oldest record, and it becomes the next bound. It stays null if the page is
            // empty.
            var minBackupTime = (DateTimeOffset?)default;

            var result = (await SyncGenericArray(
                _endpoint, "RestorePoints", _rpCollection,
                async src => {
                    var (ok, rp) = await OnRawRestorePoint(src, true, cancel);
                    minBackupTime = rp.BackupTime;

                    return (ok, rp);
                },
                cancel, parameters)).Item1;

            // On failure no position is saved, so a later call repeats this page.
            if (!result.Ok) {
                return false;
            }

            // A full page means more may remain. Example: with 100 per page, 100 fetched gives
            // true; 37 fetched gives false and marks history as collected.
            var hasMore = result.TotalFetched >= recordsPerPage;
            // While LastUsn is empty, the token saved on the first run is copied into it; this is
            // what allows SyncPresent to start.
            var initialUsn = string.IsNullOrEmpty(_rpCollection.LastUsn) ? _rpCollection.InitialUsn : null;
            // historyCollected is passed only as true or null, never false.
            await _rpCollection.UpdatePropertiesAsync(cancel, lastHistoryDate: minBackupTime, lastUsn: initialUsn, historyCollected: !hasMore ? true : null);

            return hasMore;
        }

        /// <summary>
        /// Performs organizations specific restore points sync.
        /// </summary>
        /// <returns>
        /// True if it needs more sync rounds.
        /// </returns>
        async Task<bool> SyncOrganizations(OrganizationManager organizationManager, CancellationToken cancel) {
            using var logOp = Log.Operation(null, LogEventLevel.Debug);

            // One context serves the organization reads and updates for this whole pass.
            await using var dbContext = new CollectorDbContext(_rpCollection.Config, Log);

            var dbOrganizations = await organizationManager.GetOrganizations(_hostId, dbContext, cancel);

            var recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPage;

            var hasMore = false;
            foreach (var dbOrg in dbOrganizations.Values) {
                // Purge drops every restore point record of the organization and resets its state,
                // so it is not purged again.
                if (dbOrg.RestorePointSyncState == DbOrganization.SyncState.Purge) {
                    Log.Information("Deleting all restore points for organization {organizationId}", dbOrg.OrganizationId);

                    await _rpCollection.DeleteAllRecords(dbOrg.OrganizationId, cancel);

                    await organizationManager.UpdateByOrgId(dbOrg.Id, o => {
                        o.RestorePointSyncState = DbOrganization.SyncState.None;
                    }, dbContext, cancel);

                    continue;
                }
                else if (dbOrg.RestorePointSyncState == DbOrganization.SyncState.Sync) {
                    Log.Information("Performing restore point sync for organization {organizationId} (upper BackupTime: {lastRestorePointSyncBackupDate})", dbOrg.OrganizationId, dbOrg.LastRestorePointSyncBackupDate);

                    var parameters = new Dictionary<string, string> {
                        { "limit", recordsPerPage.ToString() },
                        { "orderAsc", "false" },
                        { "organizationId", dbOrg.OrganizationId.ToString() }
                    };

                    // With no stored bound, the first page starts at the newest restore point.
                    if (dbOrg.LastRestorePointSyncBackupDate != null) {
                        parameters.Add("to", dbOrg.LastRestorePointSyncBackupDate.Value.AddTicks(-1).ToString("O"));
                    }

                    // Starts at the stored bound and moves down to the earliest BackupTime seen in
                    // the page.
                    var minBackupTime = dbOrg.LastRestorePointSyncBackupDate;

                    var result = (await SyncGenericArray(
                        _endpoint, "RestorePoints", _rpCollection,
                        async src => {
                            var (ok, rp) = await OnRawRestorePoint(src, true, cancel);
                            minBackupTime = Utils.Min<DateTimeOffset>(minBackupTime, rp.BackupTime);

                            return (ok, rp);
                        },
                        cancel, parameters)).Item1;

                    // On failure the organization's state and bound are left as they were and
                    // hasMore is not set, so a later call starts again from the same bound.
                    if (result.Ok) {
                        // A short page ends the walk: the bound is cleared and the state reset to
                        // None. Example: with 100 per page, 60 fetched completes the sync.
                        if (result.TotalFetched < recordsPerPage) {
                            Log.Information("Completed full restore point sync for organization {organizationId}", dbOrg.OrganizationId);

                            await organizationManager.UpdateByOrgId(dbOrg.Id, o => {
                                o.LastRestorePointSyncBackupDate = null;
                                o.RestorePointSyncState = DbOrganization.SyncState.None;
                            }, dbContext, cancel);

                            continue;
                        }

                        // A full page stores the new lower bound and asks for another round.
                        await organizationManager.UpdateByOrgId(dbOrg.Id, o => {
                            o.LastRestorePointSyncBackupDate = minBackupTime;
                        }, dbContext, cancel);

                        hasMore = true;
                    }
                }
            }

            return hasMore;
        }

        /// <summary>
        /// Incrementally syncs currently present restore points.
        /// </summary>
        async Task SyncPresent(EventManager eventManager, CancellationToken cancel) {
            // There is no change token yet, because history has not saved its first page, so there
            // is nothing to continue from.
            if (string.IsNullOrEmpty(_rpCollection.LastUsn)) {
                return;
            }

            using var logOp = Log.Operation(null, LogEventLevel.Debug);

            // Changes are paged by change token. Restore points are passed as not new, so outdated
            // object records are deleted for each kind whose fetch succeeded.
            var result = await SyncGenericArrayUsnPaged(_endpoint, "RestorePoints/Changes",
                MonitorServiceSettings.CollectorVbmRestRecordsPerPage, _rpCollection,
                async src => {
                    return await OnRawRestorePoint(src, false, cancel);
                }, cancel);

            if (result.Ok) {
                // The collection start date is checked only after a successful change sync.
                await EnsureCollectionStartDate(_rpCollection, eventManager, _hostId, cancel);
            }
        }

        /// <returns>True if it needs more sync rounds.</returns>
        private async Task<bool> SyncOffline(CancellationToken cancel) {
            // This stays true unless the offline table is empty for this collection or the pass
            // failed (a failure that repeats would otherwise keep the rounds going without end).
            var hasMore = true;
            try {
                using var logOp = Log.Operation(null, LogEventLevel.Debug);

                await using var dbContext = new CollectorDbContext(_rpCollection.Config, Log);
                // Rows older than the retention period are dropped first, so they are not retried.
                await ApplyOfflineRestorePointsRetention(_rpCollection.Id, dbContext, cancel);

                var batchSize = MonitorServiceSettings.CollectorVbmDbUpdateBatchSize;
                var threadCount = MonitorServiceSettings.CollectorVbmV7RestorePointOfflineProcessingThreads;
                // dbLock serializes every use of the shared dbContext and of skip, because workers
                // run concurrently with the page query; threadSema caps the workers at
                // threadCount.
                using var dbLock = new SemaphoreSlim(initialCount: 1, maxCount: 1);
                using var threadSema = new SemaphoreSlim(threadCount, threadCount);
                // Repositories with a worker in progress. At most one restore point per repository
                // is retried at a time, and the rest stay in the table for a later pass.
                var busyRepos = new HashSet<Guid>();

                var skip = 0;
                List<DbRestorePoint>? dbRestorePoints = null;
                do {
                    await dbLock.WaitAsync(cancel);
                    try {
                        // Offset of the next page: rows of earlier pages, minus rows that workers
                        // have deleted since (each delete decrements skip). Example: batch 50,
                        // with 10 rows of the first page deleted before the second query, gives
                        // skip = -10 + 50 = 40, which is the row that was 51st.
                        skip += dbRestorePoints?.Count ?? 0;
                        dbRestorePoints = await dbContext.RestorePoints
                            .Where(rp => rp.CollectionId == _rpCollection.Id)
                            .OrderBy(rp => rp.BackupTime)
                            .Skip(skip)
                            .Take(batchSize)
                            .AsNoTracking()
                            .ToListAsync(cancel);
                    } finally {
                        dbLock.Release();
                    }

                    // An empty page at offset zero means the table holds nothing for this
                    // collection; an empty later page only ends the paging.
                    if (dbRestorePoints.Count == 0) {
                        if (skip != 0) {
                            break;
                        }

                        hasMore = false;
                        break;
                    }

                    foreach (var dbRp in dbRestorePoints) {
                        lock (busyRepos) {
                            // A second restore point of a busy repository is skipped in this pass.
                            // It is not deleted, so it keeps its place in the offset count.
                            if (!busyRepos.Add(dbRp.RepositoryId)) {
                                if (MonitorServiceSettings.CollectorVbmV7OfflineRestorePointsExtraLogging) {
                                    Log.Debug(
                                        $"Skipping offline restore point {dbRp.Id} (repositoryId: {dbRp.RepositoryId}). Already processing RP with the same repository.");
                                }

                                continue;
                            }
                        }

                        // Waits for a free worker slot before starting the next restore point.
                        await threadSema.WaitAsync(cancel);

                        // Worker that retries one stored restore point. It frees its repository
                        // and its slot on every path.
                        async Task syncRp(DbRestorePoint dbRp) {
                            try {
                                var restorePoint = (VbmRestorePoint)dbRp.Record;

                                RpStatus rpStatus;
                                try {
                                    // wasOffline true makes OnRestorePoint request the objects
                                    // even if the repository is marked offline this round, and
                                    // keeps it from storing the row again.
                                    rpStatus = await OnRestorePoint(restorePoint, false, true, cancel);
                                } finally {
                                    lock (busyRepos) {
                                        busyRepos.Remove(dbRp.RepositoryId);
                                    }
                                }

                                // Only a restore point with accepted objects is written to the
                                // main collection.
                                if (rpStatus == RpStatus.Ok) {
                                    await _rpCollection.UpdatePartial([restorePoint], cancel);
                                }

                                // Every status except Offline removes the row: the restore point
                                // was synced, is empty, belongs to an unknown organization, or was
                                // retrieved. An Offline row stays for the next pass. The entity
                                // was read untracked, and Remove attaches it in the Deleted state.
                                if (rpStatus != RpStatus.Offline) {
                                    await dbLock.WaitAsync(cancel);
                                    try {
                                        dbContext.RestorePoints.Remove(dbRp);
                                        await dbContext.SaveChangesAsync(cancel);
                                        skip--;
                                    } finally {
                                        dbLock.Release();
                                    }
                                }
                            } finally {
                                threadSema.Release();
                            }
                        }

                        // Started without awaiting, with the logger passed to Forget; completion
                        // is awaited through threadSema below.
                        syncRp(dbRp).Forget(Log);
                    }
                } while (dbRestorePoints.Count >= batchSize);

                // Taking every slot means all workers have finished; the slots are then handed
                // back.
                for (var i = 0; i < threadCount; i++) {
                    await threadSema.WaitAsync(cancel);
                }
                threadSema.Release(threadCount);
            } catch (Exception ex) when (ex is not OperationCanceledException) {
                Log.FunctionError(ex);
                _rpCollection.SetState(ECollectionState.Failed, ex.Message);
                hasMore = false;
            }

            return hasMore;
        }

        private async Task<(bool, VbmRestorePoint)> OnRawRestorePoint(JToken src, bool isNew, CancellationToken cancel) {
            var rp = VbmRestorePoint.Parse(ApiVersion, src);
            // A restore point whose source is deleted only removes any stored offline copy and
            // counts as handled; its objects are not requested.
            if (rp.SourceIsDeleted) {
                await DeleteOfflineRestorePoint(rp.Key.Uid, cancel);
                return (true, rp);
            }

            // Records from the REST feed never come from the offline table, hence wasOffline is
            // false.
            var rpStatus = await OnRestorePoint(rp, isNew, false, cancel);
            if (rpStatus != RpStatus.Ok) {
                Log.Information($"Marked restore point {rp.RawId} as {rpStatus}");
            }

            // Only Ok counts as success for the caller; Empty, BadOrg, Retrieved and Offline all
            // report false.
            return (rpStatus == RpStatus.Ok, rp);
        }

        private async Task<RpStatus> OnRestorePoint(VbmRestorePoint rp, bool isNew, bool wasOffline, CancellationToken cancel) {
            RpStatus rpStatus;
            // Checks run in this order and the first match decides: retrieved, unknown
            // organization, repository already offline this round (not applied to offline
            // retries), otherwise fetch the objects.
            if (rp.IsRetrieved) {
                rpStatus = RpStatus.Retrieved;
            } else if (!_organizations.ContainsKey(rp.OrganizationId)) {
                rpStatus = RpStatus.BadOrg;
            } else if (!wasOffline && _offlineRepoIds.Contains(rp.RepositoryId)) {
                rpStatus = RpStatus.Offline;
            } else {
                rpStatus = await SyncRestorePointObjects(rp, isNew, wasOffline, cancel);
            }

            if (rpStatus == RpStatus.Offline) {
                bool added;
                // Locked because offline workers run this concurrently.
                lock (_offlineRepoIds) {
                    added = _offlineRepoIds.Add(rp.RepositoryId);
                }
                if (added) {
                    Log.Information($"Marked repository {rp.RepositoryId} as offline");
                }

                // Restore points from the feed are stored offline; those that already came from
                // the table are not stored again.
                if (!wasOffline) {
                    await SaveOfflineRestorePoint(rp, cancel);
                }
            }

            return rpStatus;
        }

        private async Task<RpStatus> SyncRestorePointObjects(VbmRestorePoint rp, bool isNewRestorePoint, bool wasOffline, CancellationToken cancel) {
            var parallelCollect = MonitorServiceSettings.CollectorVbmParallelProtectedDataCollect;
            var recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPageProtectedData;
            // Offline retries use their own request timeout.
            var requestTimeout = wasOffline
                ? MonitorServiceSettings.CollectorVbmV7HttpRequestTimeoutOfflineRestorePointObjectSec.ToTimeSpan()
                : MonitorServiceSettings.CollectorVbmV7HttpRequestTimeoutRestorePointObjectSec.ToTimeSpan();
            var retryCount = MonitorServiceSettings.CollectorVbmV7HttpRequestRestorePointObjectRetriesCount;

            // Set by any of the four error handlers below; any write makes the result Offline,
            // whatever was accepted.
            var repoIsOffline = false;

            // Each kind of object is fetched only if the restore point can contain it; otherwise
            // its task stays null.
            var sitesTask = rp.CanContainSites
                ? SyncGenericArrayPaged(_endpoint, $"RestorePoints/{rp.RawId}/protectedSites", recordsPerPage, _rpSitesCollection,
                    src => Task.FromResult((true, VbmRestorePointSite.Parse(ApiVersion, src, rp))),
                    cancel, onError: ex => {
                        // An unavailable repository, HTTP 500 or a timeout marks the repository
                        // offline and returns true; any other error returns false.
                        if (ex is RestException { ErrorCode: VbmErrorCode.RepositoryIsNotAvailable }
                            or RestException { HttpStatusCode: HttpStatusCode.InternalServerError }
                            or TimeoutException) {
                            repoIsOffline = true;
                            return true;
                        }

                        return false;
                    }, requestTimeout: requestTimeout, retryCount: retryCount)
                : null;
            // Without parallel collection, each kind completes before the next starts; otherwise
            // all four run at once and are awaited below.
            if (sitesTask is not null && !parallelCollect) {
                await sitesTask;
            }

            var teamsTask = rp.CanContainTeams
                ? SyncGenericArrayPaged(_endpoint, $"RestorePoints/{rp.RawId}/protectedTeams", recordsPerPage, _rpTeamsCollection,
                    src => Task.FromResult((true, VbmRestorePointTeam.Parse(ApiVersion, src, rp))),
                    cancel, onError: ex => {
                        // Same error rule as for sites.
                        if (ex is RestException { ErrorCode: VbmErrorCode.RepositoryIsNotAvailable }
                            or RestException { HttpStatusCode: HttpStatusCode.InternalServerError }
                            or TimeoutException) {
                            repoIsOffline = true;
                            return true;
                        }

                        return false;
                    }, requestTimeout: requestTimeout, retryCount: retryCount)
                : null;
            if (teamsTask is not null && !parallelCollect) {
                await teamsTask;
            }

            var usersTask = rp.CanContainUsers
                ? SyncGenericArrayPaged(_endpoint, $"RestorePoints/{rp.RawId}/protectedUsers", recordsPerPage, _rpUsersCollection,
                    src => Task.FromResult((true, VbmRestorePointUser.Parse(ApiVersion, src, rp))),
                    cancel, onError: ex => {
                        // Same error rule as for sites.
                        if (ex is RestException { ErrorCode: VbmErrorCode.RepositoryIsNotAvailable }
                            or RestException { HttpStatusCode: HttpStatusCode.InternalServerError }
                            or TimeoutException) {
                            repoIsOffline = true;
                            return true;
                        }

                        return false;
                    }, requestTimeout: requestTimeout, retryCount: retryCount)
                : null;
            if (usersTask is not null && !parallelCollect) {
                await usersTask;
            }

            var groupsTask = rp.CanContainGroups
                ? SyncGenericArrayPaged(_endpoint, $"RestorePoints/{rp.RawId}/protectedGroups", recordsPerPage, _rpGroupsCollection,
                    src => Task.FromResult((true, VbmRestorePointGroup.Parse(ApiVersion, src, rp))),
                    cancel, onError: ex => {
                        // Same error rule as for sites.
                        if (ex is RestException { ErrorCode: VbmErrorCode.RepositoryIsNotAvailable }
                            or RestException { HttpStatusCode: HttpStatusCode.InternalServerError }
                            or TimeoutException) {
                            repoIsOffline = true;
                            return true;
                        }

                        return false;
                    }, requestTimeout: requestTimeout, retryCount: retryCount)
                : null;
            if (groupsTask is not null && !parallelCollect) {
                await groupsTask;
            }

            var totalItems = 0;

            var collectEntries = new[] {
                (Collection: _rpSitesCollection, Task: sitesTask),
                (Collection: _rpTeamsCollection, Task: teamsTask),
                (Collection: _rpUsersCollection, Task: usersTask),
                (Collection: _rpGroupsCollection, Task: groupsTask)
            };
            // Awaits each kind in order and sums the accepted items; a kind with no task counts as
            // OK.
            foreach (var (col, task) in collectEntries) {
                var ok = true;
                if (task is not null) {
                    var result = await task;
                    ok = result.Ok;
                    totalItems += result.TotalAccepted;
                }

                // For a restore point seen before, DeleteOutdatedRecords runs for each kind whose
                // fetch succeeded or was not needed; a failed fetch leaves that kind's records
                // untouched.
                if (ok && !isNewRestorePoint) {
                    await col.DeleteOutdatedRecords(rp.Key.Uid, cancel);
                }
            }

            // Offline takes precedence over the counts. Example: 3 sites and 0 users accepted
            // gives Ok; nothing accepted gives Empty.
            return !repoIsOffline
                ? totalItems > 0 ? RpStatus.Ok : RpStatus.Empty
                : RpStatus.Offline;
        }

        /// <summary>
        /// Upsert keyed by restore point id and collection id, in its own context.
        /// </summary>
        private async Task SaveOfflineRestorePoint(VbmRestorePoint restorePoint, CancellationToken cancel) {
            await using var dbContext = new CollectorDbContext(_rpCollection.Config, Log);

            var dbRp = await dbContext.RestorePoints.FirstOrDefaultAsync(
                rp => rp.RestorePointId == restorePoint.Id && rp.CollectionId == _rpCollection.Id, cancel);
            if (dbRp is null) {
                dbRp = new DbRestorePoint(restorePoint, _rpCollection.Id);
                await dbContext.RestorePoints.AddAsync(dbRp, cancel);
            } else {
                dbRp.Update(restorePoint);
                dbContext.RestorePoints.Update(dbRp);
            }
            await dbContext.SaveChangesAsync(cancel);

            Log.Information($"Saved offline restore point {restorePoint.Id} ({restorePoint.RawId})");
        }

        private async Task DeleteOfflineRestorePoint(Guid restorePointId, CancellationToken cancel) {
            await using var dbContext = new CollectorDbContext(_rpCollection.Config, Log);

            // Parameterized delete of the stored copy for this collection; if no row matches,
            // nothing is deleted and nothing is logged.
            var deleteCount = await dbContext.Database.ExecuteSqlRawAsync(@"
                DELETE
                FROM [collector.vbm].[RestorePoints]
                WHERE RestorePointId = @RestorePointId and CollectionId = @CollectionId",
                new List<object> {
                    new SqlParameter("@RestorePointId", restorePointId),
                    new SqlParameter("@CollectionId", _rpCollection.Id)
                }, cancel);

            if (deleteCount > 0) {
                Log.Information($"Deleted offline restore point {restorePointId}");
            }
        }

        private async Task ApplyOfflineRestorePointsRetention(Guid collectionId, DbContext dbContext, CancellationToken cancel) {
            var retentionDays = MonitorServiceSettings.CollectorVbmOfflineRestorePointRetentionDays;
            // Example: with 14 retention days, rows whose CreateDate is more than 14 days before
            // now are deleted.
            var minCreateDate = DateTimeOffset.Now - retentionDays.ToTimeSpan();

            var deleteCount = await dbContext.Database.ExecuteSqlRawAsync(@"
                DELETE
                FROM [collector.vbm].[RestorePoints]
                WHERE [CollectionId] = @collectionId AND [CreateDate] < @minCreateDate", [
                new SqlParameter("@collectionId", collectionId),
                new SqlParameter("@minCreateDate", minCreateDate)
            ], cancel);

            if (deleteCount > 0) {
                Log.Information($"Removed {deleteCount} offline restore points due to unavailability during {retentionDays.ToTimeSpan().TotalDays} days");
            }
        }

        private async Task<string> GetLastUsn(CancellationToken cancel) {
            // Asks the change feed for its latest position and returns nextChangeToken, the token
            // that later change syncs start from.
            var response = (JObject)await RawRequest(_endpoint, "RestorePoints/Changes?from=latest", cancel);

            return (string)response["nextChangeToken"]!;
        }

        /// <summary>
        /// Outcome for one restore point. Ok updates the main collection and Offline parks the
        /// restore point; in the offline pass, every status except Offline removes the stored row.
        /// </summary>
        private enum RpStatus {
            Ok,
            BadOrg,
            Empty,
            Offline,
            Retrieved
        }
    }
}
