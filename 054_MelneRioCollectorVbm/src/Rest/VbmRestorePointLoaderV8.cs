/*
 * Synchronises restore points from the backup server's REST API into the local collector
 * collections, along with each restore point's protected users, groups, sites and teams.
 * SyncRestorePoints first makes sure the main collection has a start date, then opens all five
 * collections and runs a loop. On the first pass, and afterwards at most once per collect
 * interval, that loop replays restore-point change events and reprocesses stored restore points.
 * Every pass also pages through per-organization and historical restore points, newest first,
 * until neither source reports more. ProcessRestorePoint is the shared step that drops restore
 * points of unknown organizations and fetches or purges the child data.
 */
using System.Diagnostics;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json.Linq;
using Serilog;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Config;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Rest.Soap;
using MelneRio.Collector.Vbm.Util;
using SelvoVio;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm.Rest;

/// <summary>
/// Relies on VbmLoaderBase for the REST requests, the paging helpers (SyncGenericArray,
/// SyncGenericArrayPaged), event processing and ApiVersion.
/// </summary>
internal class VbmRestorePointLoaderV8 : VbmLoaderBase
{
    #region Construction

    private readonly Endpoint                                 _endpoint;
    private readonly Guid                                    _hostId;
    /// <summary>
    /// Restore points whose OrganizationId is not a key here are rejected by ProcessRestorePoint.
    /// </summary>
    private readonly IReadOnlyDictionary<Guid, VbmOrganization> _organizations;
    /// <summary>
    /// Main restore point collection. Its Id scopes every database query, its Config builds each
    /// CollectorDbContext, and it holds the history paging state (StartDate, LastHistoryDate,
    /// HistoryCollected).
    /// </summary>
    private readonly IVbmCollectionStateful                  _rpCollection;
    /// <summary>
    /// Child collections receiving protected data per restore point; their records are keyed under
    /// the parent restore point's Key.Uid for outdated-record cleanup.
    /// </summary>
    private readonly IVbmCollectionStateful                  _rpSitesCollection;
    private readonly IVbmCollectionStateful                  _rpTeamsCollection;
    private readonly IVbmCollectionStateful                  _rpUsersCollection;
    private readonly IVbmCollectionStateful                  _rpGroupsCollection;

    public VbmRestorePointLoaderV8
    (
        RestClient                                 client,
        Endpoint                                   endpoint,
        int                                        apiVersion,
        Guid                                       hostId,
        IReadOnlyDictionary<Guid, VbmOrganization> organizations,
        IVbmCollectionStateful                     rpCollection,
        IVbmCollectionStateful                     rpSitesCollection,
        IVbmCollectionStateful                     rpTeamsCollection,
        IVbmCollectionStateful                     rpUsersCollection,
        IVbmCollectionStateful                     rpGroupsCollection,
        ILogger                                    log
    )
        : base
        (
          client,
          apiVersion,
          log
        )
    {
        // hostId is a Guid value type, so it is the only argument without a null check.
        _endpoint           = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
        _hostId             = hostId;
        _organizations      = organizations ?? throw new ArgumentNullException(nameof(organizations));
        _rpCollection       = rpCollection ?? throw new ArgumentNullException(nameof(rpCollection));
        _rpSitesCollection  = rpSitesCollection ?? throw new ArgumentNullException(nameof(rpSitesCollection));
        _rpTeamsCollection  = rpTeamsCollection ?? throw new ArgumentNullException(nameof(rpTeamsCollection));
        _rpUsersCollection  = rpUsersCollection ?? throw new ArgumentNullException(nameof(rpUsersCollection));
        _rpGroupsCollection = rpGroupsCollection ?? throw new ArgumentNullException(nameof(rpGroupsCollection));
    }

    #endregion

    #region API

    /// <summary>
    /// Runs one full synchronisation pass and returns early without ending any update when event
    /// sync is not ready or a collection refuses to begin an update.
    /// </summary>
    public async Task SyncRestorePoints
    (
        OrganizationManager organizationManager,
        EventManager        eventManager,
        CancellationToken   cancel
    )
    {
        using var logOp = Log.Operation(); // log the entire flow of the main data loader, should finish with end log message showing time taken

        // The callback deletes this collection's stored restore points and resets every
        // organization of the host to no sync and no backup-date bound, so paging restarts from
        // the newest data.
        var newCollectionStarts = await EnsureCollectionStartDate(_rpCollection, eventManager, _hostId, cancel, async dbContext =>
        {
            await dbContext.RestorePoints
                           .Where(r => r.CollectionId == _rpCollection.Id)
                           .ExecuteDeleteAsync(cancel);

            await organizationManager.UpdateByHostId(_hostId, o =>
            {
                o.LastRestorePointSyncBackupDate = null;
                o.RestorePointSyncState = DbOrganization.SyncState.None;
            }, dbContext, cancel);
        });

        // A null result is logged as events not being synced yet, and nothing else is done.
        if (newCollectionStarts == null)
        {
            logOp.FinishOperationText = "skip, events not synced";
            return;
        }
        // Collections are opened main first, then children, and closed below in exactly the
        // reverse order.
        if (!await _rpCollection.BeginUpdate(ApiVersion, cancel))
            return;

        if (!await _rpSitesCollection.BeginUpdate(ApiVersion, cancel))
            return;

        if (!await _rpTeamsCollection.BeginUpdate(ApiVersion, cancel))
            return;

        if (!await _rpUsersCollection.BeginUpdate(ApiVersion, cancel))
            return;

        if (!await _rpGroupsCollection.BeginUpdate(ApiVersion, cancel))
            return;

        var collectInterval = MonitorServiceSettings.CollectorVbmCollectIntervalSec.ToTimeSpan();
        var sw              = new Stopwatch();
        bool hasMoreOrgs;
        bool hasMoreHistorical;
        do
        {
            // The stopwatch is not running on the first pass, so events and stored restore points
            // are always handled once. With an interval of 300 s, later passes that start sooner
            // only page organizations and history.
            bool pastEnough = !sw.IsRunning || sw.Elapsed > collectInterval;
            if (pastEnough)
            {
                sw.Restart();
                await SyncPresent(eventManager, cancel);
                await SyncOffline(cancel);
            }
            // Both paging steps fetch one page per call, so the loop repeats until neither reports
            // a full page.
            hasMoreOrgs = await SyncOrganizations(organizationManager, cancel);
            hasMoreHistorical = await SyncHistorical(cancel);
        }
        while (hasMoreOrgs || hasMoreHistorical);

        // Reverse of the BeginUpdate order, so the main collection is closed last.
        await _rpGroupsCollection.EndUpdate(cancel);
        await _rpUsersCollection.EndUpdate(cancel);
        await _rpTeamsCollection.EndUpdate(cancel);
        await _rpSitesCollection.EndUpdate(cancel);
        await _rpCollection.EndUpdate(cancel);
    }

    #endregion

    #region Helpers

    /// <summary>
    /// Turns each restore-point event into a record. Delete events become a deletion marker
    /// carrying the event's ETag. Other events refetch the restore point, and a 404 or an unknown
    /// organization yields null instead of a record.
    /// </summary>
    private async Task SyncPresent(EventManager eventManager, CancellationToken cancel)
    {
        await ProcessEvents
        (
            _hostId,
            DbEvent.Object.RestorePoint,
            eventManager,
            _rpCollection,
            async @event =>
            {
                // The event payload must be JSON with a restorePointId property; parsing throws
                // otherwise.
                var rpId = (string)JToken.Parse(@event.Payload)["restorePointId"]!;
                if (@event.EventType == DbEvent.Event.Delete)
                    return VbmRestorePoint.MakeDeleted(rpId, @event.ETag);
                try
                {
                    var         sources = await RawRequest(_endpoint, $"RestorePoints/{rpId}", cancel);
                    VbmRestorePoint restorePoint   = VbmRestorePoint.Parse(ApiVersion, sources);
                    return await ProcessRestorePoint(restorePoint, cancel) ? restorePoint : null;
                }
                catch (RestException e) when (e.HttpStatusCode == System.Net.HttpStatusCode.NotFound)
                {
                    return null;
                }
            },
            cancel
        );
    }

    /// <summary>
    /// Walks backwards in time from the collection start date, one page per call. It returns true
    /// only when a full page was fetched and older data may remain.
    /// </summary>
    private async Task<bool> SyncHistorical(CancellationToken cancel)
    {
        if (_rpCollection.HistoryCollected)
            return false;

        var            recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPage;
        // Resumes one tick before the oldest backup time already seen, so that record is not
        // fetched again. For example, 10:00:00.0000000 becomes 09:59:59.9999999. Without a history
        // date it starts at StartDate, and .Value throws if both are null.
        var            toTime         = (_rpCollection.LastHistoryDate?.AddTicks(-1) ?? _rpCollection.StartDate).Value;
        var            reqParams      = new Dictionary<string, string>
                                        {
                                            { "limit",    recordsPerPage.ToString() },
                                            { "orderAsc", "false" },
                                            { "to",       toTime.ToString("O") },
                                        };
        // Tracks the oldest BackupTime on this page, including restore points rejected for an
        // unknown organization, so paging still moves past them.
        DateTimeOffset? minBackupTime = null;
        var (syncResult, _) = await SyncGenericArray<VbmRestorePoint>
        (
            _endpoint,
            "RestorePoints",
            _rpCollection,
            async src =>
            {
                VbmRestorePoint restorePoint = VbmRestorePoint.Parse(ApiVersion, src);
                bool            success      = await ProcessRestorePoint(restorePoint, cancel);
                minBackupTime = Utils.Min(minBackupTime, restorePoint.BackupTime);
                return (success, restorePoint);
            },
            cancel,
            reqParams
        );
        // On a failed request no paging state is saved, so the same window is requested again next
        // time.
        if (!syncResult.Ok)
            return false;
        // With limit 100, fetching 100 asks for another page, while 99 marks history as complete.
        // A last page of exactly 100 costs one extra, empty request.
        bool hasMore = syncResult.TotalFetched >= recordsPerPage; // continue with another request to check
        {
            var dbContext = new CollectorDbContext(_rpCollection.Config, Log);
            await using (dbContext)
            {
                // allHistoryCollected is only ever set to true here; null leaves the flag as it
                // is.
                await _rpCollection.UpdatePropertiesAsync(
                    cancel: cancel,
                    lastHistoryDate: minBackupTime,
                    allHistoryCollected: hasMore ? null : true);
            }
        }
        return hasMore;
    }

    /// <summary>
    /// Drives each organization's restore-point state. Purge deletes all of its records and resets
    /// the state to None. Sync fetches one page older than the stored bound. Other states are
    /// skipped. It returns true if any organization filled a page.
    /// </summary>
    private async Task<bool> SyncOrganizations
    (
        OrganizationManager organizationManager,
        CancellationToken   cancel
    )
    {
        var dbContext = new CollectorDbContext(_rpCollection.Config, Log);
        await using (dbContext)
        {
            IDictionary<Guid, DbOrganization> orgs = await organizationManager.GetOrganizations(_hostId, dbContext, cancel);
            int recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPage;
            var hasMore        = false;
            foreach (DbOrganization dbOrg in orgs.Values)
            {
                if (dbOrg.RestorePointSyncState == DbOrganization.SyncState.Purge)
                {
                    Log.Information("Deleting all restore points for organization {organizationId}", dbOrg.OrganizationId);
                    await _rpCollection.DeleteAllRecords(dbOrg.OrganizationId, cancel);
                    await organizationManager.UpdateByOrgId(dbOrg.Id, o => o.RestorePointSyncState = DbOrganization.SyncState.None, dbContext, cancel);
                    continue;
                }

                if (dbOrg.RestorePointSyncState == DbOrganization.SyncState.Sync)
                {
                    var reqParams = new Dictionary<string, string>
                                    {
                                        { "limit", recordsPerPage.ToString() },
                                        { "orderAsc", "false" },
                                        { "organizationId", dbOrg.OrganizationId.ToString() }
                                    };

                    // The first page of a full sync has no upper bound, so it starts at the newest
                    // restore point.
                    if (dbOrg.LastRestorePointSyncBackupDate != null)
                        reqParams["to"] = dbOrg.LastRestorePointSyncBackupDate.Value.AddTicks(-1).ToString("O");
                    else
                        Log.Information("Starting full restore point sync for organization {organizationId}", dbOrg.OrganizationId);

                    // Seeded with the stored bound so it can only move further back in time.
                    DateTimeOffset? minBackupDate = dbOrg.LastRestorePointSyncBackupDate;
                    var (syncResult, _) = await SyncGenericArray<VbmRestorePoint>
                    (
                        _endpoint,
                        "RestorePoints",
                        _rpCollection,
                        async src =>
                        {
                            VbmRestorePoint restorePoint = VbmRestorePoint.Parse(ApiVersion, src);
                            minBackupDate = Utils.Min(minBackupDate, restorePoint.BackupTime);
                            return (await ProcessRestorePoint(restorePoint, cancel), restorePoint);
                        },
                        cancel,
                        reqParams
                    );

                    // On failure the organization stays in Sync with its bound unchanged and does
                    // not set hasMore, so the same page is requested again when this method next
                    // runs.
                    if (syncResult.Ok)
                    {
                        // A short page ends the sync: the bound is cleared and the state returns
                        // to None. A full page stores the oldest backup date as the next upper
                        // bound.
                        if (syncResult.TotalFetched < recordsPerPage)
                        {
                            Log.Information("Completed full restore point sync for organization {organizationId}", dbOrg.OrganizationId);
                            await organizationManager.UpdateByOrgId(dbOrg.Id, o =>
                            {
                                o.LastRestorePointSyncBackupDate = null;
                                o.RestorePointSyncState = DbOrganization.SyncState.None;
                            }, dbContext, cancel);
                        }
                        else
                        {
                            await organizationManager.UpdateByOrgId(dbOrg.Id, o => o.LastRestorePointSyncBackupDate = minBackupDate, dbContext, cancel);
                            hasMore = true;
                        }
                    }
                }
            }
            return hasMore;
        }
    }

    /// <summary>
    /// Applies retention, then reprocesses the restore points stored for this collection in Id
    /// order. Valid ones are sent as a partial update, and every processed row is deleted. Any
    /// failure other than cancellation marks the collection Failed instead of propagating.
    /// </summary>
    private async Task SyncOffline(CancellationToken cancel)
    {
        try
        {
            using var logOp       = Log.Operation();

            var dbContext = new CollectorDbContext(_rpCollection.Config, Log);
            await using (dbContext)
            {
                await ApplyOfflineRestorePointsRetention(_rpCollection.Id, dbContext, cancel);

                int  batchSize = MonitorServiceSettings.CollectorVbmDbUpdateBatchSize;
                // Keyset paging on Id. Rows of a batch are deleted before the next query, and Id >
                // lastId keeps each batch distinct.
                long lastId    = 0;

                while (true)
                {
                    List<DbRestorePoint> dbRestorePoints = await dbContext.RestorePoints
                                                                          .Where(rp =>
                                                                              rp.CollectionId == _rpCollection.Id &&
                                                                              rp.Id > lastId)
                                                                          .OrderBy(rp => rp.Id)
                                                                          .Take(batchSize)
                                                                          .ToListAsync(cancel);

                    if (dbRestorePoints.Count == 0)
                        break;
                    var completedRestorePoints = new List<DbRestorePoint>(dbRestorePoints.Capacity);
                    var validRestorePoints     = new List<VbmRestorePoint>(dbRestorePoints.Capacity);
                    for (var i = 0; i < dbRestorePoints.Count; i++)
                    {
                        DbRestorePoint   dbRp         = dbRestorePoints[i];
                        VbmRestorePoint? restorePoint = (VbmRestorePoint) dbRp.Record;
                        // A child fetch failure throws out of the loop. The current batch is then
                        // neither updated nor deleted, and the exception is handled by the catch
                        // below.
                        if (await ProcessRestorePoint(restorePoint, cancel))
                            validRestorePoints.Add(restorePoint);

                        // Rows are removed even when ProcessRestorePoint rejects them for an
                        // unknown organization, so those stored restore points are discarded.
                        completedRestorePoints.Add(dbRp);
                    }

                    if (validRestorePoints.Count > 0)
                        await _rpCollection.UpdatePartial(validRestorePoints, cancel);

                    if (completedRestorePoints.Count > 0)
                    {
                        dbContext.RestorePoints.RemoveRange(completedRestorePoints);
                        await dbContext.SaveChangesAsync(cancel);
                    }

                    // A batch shorter than batchSize is the last one, which saves one empty query.
                    if (dbRestorePoints.Count < batchSize)
                        break;

                    lastId = dbRestorePoints[^1].Id;
                }
            }
        }
        catch (Exception e) when (!(e is OperationCanceledException))
        {
            Log.FunctionError(e);
            _rpCollection.SetState(ECollectionState.Failed, e.Message);
        }
    }

    /// <summary>
    /// Returns false only for an unknown organization, otherwise true. update is true when the
    /// collection already holds a record with this restore point's Key.Uid. Each child kind runs if
    /// updating or if the restore point can contain it. Fetching happens only when it can contain
    /// that kind, and purging only when updating. For example, an existing restore point with
    /// CanContainUsers false only purges old user records.
    /// </summary>
    private async Task<bool> ProcessRestorePoint(VbmRestorePoint restorePoint, CancellationToken cancel)
    {
        if (!_organizations.ContainsKey(restorePoint.OrganizationId))
            return false; // organization hasn't been synced
        bool update;
        {
            var dbContext = new CollectorDbContext(_rpCollection.Config, Log);
            await using (dbContext)
                update = await dbContext.Records
                                        .AnyAsync(r => r.CollectionId == _rpCollection.Id && r.KeyUid == restorePoint.Key.Uid, cancel);
        }

        var parallelCollect = MonitorServiceSettings.CollectorVbmParallelProtectedDataCollect;
        // One slot for each of the four child kinds. When parallel collection is off, each child
        // task is awaited before the next starts.
        List<Task>? tasks = parallelCollect ? new List<Task>(4) : null;
        if (update || restorePoint.CanContainUsers)
        {
            Task task = ProcessRestorePointUsers(restorePoint, restorePoint.CanContainUsers, update, cancel);
            if (!parallelCollect)
                await task;
            else
                tasks!.Add(task);
        }

        if (update || restorePoint.CanContainGroups)
        {
            Task task = ProcessRestorePointGroups(restorePoint, restorePoint.CanContainGroups, update, cancel);
            if (!parallelCollect)
                await task;
            else
                tasks!.Add(task);
        }

        if (update || restorePoint.CanContainSites)
        {
            Task task = ProcessRestorePointSites(restorePoint, restorePoint.CanContainSites, update, cancel);
            if (!parallelCollect)
                await task;
            else
                tasks!.Add(task);
        }

        if (update || restorePoint.CanContainTeams)
        {
            Task task = ProcessRestorePointTeams(restorePoint, restorePoint.CanContainTeams, update, cancel);
            if (!parallelCollect)
                await task;
            else
                tasks!.Add(task);
        }

        // In parallel mode the four child syncs run together, and a failure in any of them
        // surfaces here.
        if (tasks != null)
            await Task.WhenAll(tasks);

        return true;
    }

    /// <summary>
    /// Pages ProtectedUsers filtered by this restore point into the users collection, and throws if
    /// paging fails. Purging deletes outdated user records under the restore point key, but only
    /// when no fetch was attempted or the fetch succeeded.
    /// </summary>
    private async Task ProcessRestorePointUsers(VbmRestorePoint restorePoint, bool fetch, bool purge, CancellationToken cancel)
    {
        SyncResult? result = null;
        if (fetch)
        {
            var reqParams = new Dictionary<string, string>
                        {
                            { "restorePointId", restorePoint.RawId }
                        };

            result = await SyncGenericArrayPaged<VbmRestorePointUser>
            (
                _endpoint,
                "ProtectedUsers",
                MonitorServiceSettings.CollectorVbmRestRecordsPerPageProtectedData,
                _rpUsersCollection,
                src => Task.FromResult((true, VbmRestorePointUser.Parse(ApiVersion, src, restorePoint))),
                cancel,
                reqParams
            );

            if (!result.Value.Ok)
                throw new Exception($"Failed to process restore point protected users (restorePointId: {restorePoint.Id})");
        }

        if (purge)
        {
            if (result == null || result.Value.Ok)
                await _rpUsersCollection.DeleteOutdatedRecords(restorePoint.Key.Uid, cancel); // skip cleanup when failed to update, so as not to lose partial records
        }
    }

    /// <summary>
    /// Same fetch-then-purge pattern as ProcessRestorePointUsers, applied to ProtectedGroups and
    /// the groups collection.
    /// </summary>
    private async Task ProcessRestorePointGroups(VbmRestorePoint restorePoint, bool fetch, bool purge, CancellationToken cancel)
    {
        SyncResult? result = null;
        if (fetch)
        {
            var reqParams = new Dictionary<string, string>
                        {
                            { "restorePointId", restorePoint.RawId }
                        };

            result = await SyncGenericArrayPaged<VbmRestorePointGroup>
            (
                _endpoint,
                "ProtectedGroups",
                MonitorServiceSettings.CollectorVbmRestRecordsPerPageProtectedData,
                _rpGroupsCollection,
                src => Task.FromResult((true, VbmRestorePointGroup.Parse(ApiVersion, src, restorePoint))),
                cancel,
                reqParams
            );

            if (!result.Value.Ok)
                throw new Exception($"Failed to process restore point protected groups (restorePointId: {restorePoint.Id})");
        }

        if (purge)
        {
            if (result == null || result.Value.Ok)
                await _rpGroupsCollection.DeleteOutdatedRecords(restorePoint.Key.Uid, cancel); // skip cleanup when failed to update, so as not to lose partial records
        }
    }

    /// <summary>
    /// Same fetch-then-purge pattern as ProcessRestorePointUsers, applied to ProtectedSites and the
    /// sites collection.
    /// </summary>
    private async Task ProcessRestorePointSites(VbmRestorePoint restorePoint, bool fetch, bool purge, CancellationToken cancel)
    {
        SyncResult? result = null;
        if (fetch)
        {
            var reqParams = new Dictionary<string, string>
                        {
                            { "restorePointId", restorePoint.RawId }
                        };

            result = await SyncGenericArrayPaged<VbmRestorePointSite>
            (
                _endpoint,
                "ProtectedSites",
                MonitorServiceSettings.CollectorVbmRestRecordsPerPageProtectedData,
                _rpSitesCollection,
                src => Task.FromResult((true, VbmRestorePointSite.Parse(ApiVersion, src, restorePoint))),
                cancel,
                reqParams
            );

            if (!result.Value.Ok)
                throw new Exception($"Failed to process restore point protected sites (restorePointId: {restorePoint.Id})");
        }

        if (purge)
        {
            if (result == null || result.Value.Ok)
                await _rpSitesCollection.DeleteOutdatedRecords(restorePoint.Key.Uid, cancel); // skip cleanup when failed to update, so as not to lose partial records
        }
    }

    /// <summary>
    /// Same fetch-then-purge pattern as ProcessRestorePointUsers, applied to ProtectedTeams and the
    /// teams collection.
    /// </summary>
    private async Task ProcessRestorePointTeams(VbmRestorePoint restorePoint, bool fetch, bool purge, CancellationToken cancel)
    {
        SyncResult? result = null;
        if (fetch)
        {
            var reqParams = new Dictionary<string, string>
                        {
                            { "restorePointId", restorePoint.RawId }
                        };

            result = await SyncGenericArrayPaged<VbmRestorePointTeam>
            (
                _endpoint,
                "ProtectedTeams",
                MonitorServiceSettings.CollectorVbmRestRecordsPerPageProtectedData,
                _rpTeamsCollection,
                src => Task.FromResult((true, VbmRestorePointTeam.Parse(ApiVersion, src, restorePoint))),
                cancel,
                reqParams
            );

            if (!result.Value.Ok)
                throw new Exception($"Failed to process restore point protected teams (restorePointId: {restorePoint.Id})");
        }

        if (purge)
        {
            if (result == null || result.Value.Ok)
                await _rpTeamsCollection.DeleteOutdatedRecords(restorePoint.Key.Uid, cancel); // skip cleanup when failed to update, so as not to lose partial records
        }
    }

    /// <summary>
    /// Deletes this collection's stored restore points whose CreateDate is older than the retention
    /// period. With 7 days, a row created 8 days ago is removed. It uses parameterised SQL
    /// directly, bypassing change tracking.
    /// </summary>
    private async Task ApplyOfflineRestorePointsRetention(Guid collectionId, DbContext dbContext, CancellationToken cancel)
    {
        // in case restore points are unavailable for this time - remove them from collection
        var t = MonitorServiceSettings.CollectorVbmOfflineRestorePointRetentionDays;
        // The cutoff uses local DateTimeOffset.Now; the offset is kept, so the comparison is on
        // the same instant whatever the time zone.
        var minCreateDate = DateTimeOffset.Now - (TimeSpan)t;
        int removed = await dbContext.Database.ExecuteSqlRawAsync("""
            DELETE FROM [collector.vbm].[RestorePoints]
            WHERE [CollectionId] = @collectionId AND [CreateDate] < @minCreateDate
        """, [new SqlParameter("@collectionId", collectionId), new SqlParameter("@minCreateDate", minCreateDate)], cancel);
        // The message reports only the count, not which restore points were removed.
        if (removed > 0)
            Log.Information($"Removed {removed} offline restore points due to unavailability during {t.ToTimeSpan().TotalDays} days");
    }

    #endregion
}
