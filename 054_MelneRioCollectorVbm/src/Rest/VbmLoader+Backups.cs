/*
 * Pulls backup-server data through paged REST calls into stateful local collections. User sync for
 * one organization runs only when that organization's sync state reports a full cache, and it
 * calls DeleteOutdatedRecords for the organization key after a successful fetch. Job session sync
 * opens updates on three collections and then runs one loop with two feeds: a USN-driven change
 * feed and a backward history walk that pages from the stored history date toward older sessions.
 * The collection properties LastUsn, LastHistoryDate and HistoryCollected carry progress between
 * runs, and the updates are ended in reverse order of opening.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Util;
using SelvoVio;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm.Rest
{
    internal partial class VbmLoader : VbmLoaderBase
    {
        /// <summary>
        /// Returns true only when the paged fetch succeeded. A missing sync state, or one without a
        /// full cache, yields false without sending any request.
        /// </summary>
        private async Task<bool> SyncOrganizationUsers(
            Endpoint endpoint,
            IReadOnlyDictionary<Guid, VbmOrganizationSyncState> organizationSyncStates,
            IVbmCollectionStateful collection,
            Guid orgId,
            CancellationToken cancel
        )
        {
            if (!organizationSyncStates.TryGetValue(orgId, out var syncState) || !syncState.HasFullCache())
            {
                Log.Warning("Skipping full data sync for users in organization {orgId} (hasSyncState: {hasSyncState}, lastType: {lastSyncType}, lastResult: {lastSyncResult})", orgId, (syncState != null), syncState?.LastSyncType, syncState?.LastSyncResult);
                return false;
            }

            var recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPageOrg;

            // Each item is parsed with the organization id attached, and the
            // dataSource=PreferLocal parameter goes with every page request.
            var orgResult = await SyncGenericArrayPaged<VbmUser>(
                endpoint, $"Organizations/{orgId}/Users",
                recordsPerPage,
                collection, src => Task.FromResult((true, VbmUser.Parse(ApiVersion, src, orgId))),
                cancel, new Dictionary<string, string>
                {
                    ["dataSource"] = "PreferLocal",
                });
            if (orgResult.Ok)
            {
                // Cleanup is scoped to this organization's key and runs only after the whole paged
                // fetch succeeded, so a failed fetch triggers no deletion here.
                var orgUid = VbmOrganization.CreateKeyUid(orgId);
                await collection.DeleteOutdatedRecords(orgUid, cancel);
            }

            return orgResult.Ok;
        }

        /// <summary>
        /// Runs the change feed first, then a history page. Only the history branch can repeat the
        /// loop, and it does so only after a full page.
        /// </summary>
        private async Task SyncJobSessionsV7(
            IReadOnlyDictionary<Guid, VbmBackupRepository> repositories,
            IReadOnlyDictionary<Guid, VbmJob> jobs,
            IReadOnlyDictionary<Guid, VbmCopyJob> copyJobs,
            Endpoint endpoint,
            IVbmCollection sessionObjectsCollection,
            CancellationToken cancel,
            IVbmCollection sessionLogItemsCollection,
            IVbmCollectionStateful sessionsCollection,
            EventManager eventManager,
            Guid hostId
        )
        {
            using var opScope = Log.Operation();

            // The three collections are opened in this order and ended in the reverse order at the
            // bottom of the method.
            if (!await sessionsCollection.BeginUpdate(ApiVersion, cancel))
                return;

            if (!await sessionLogItemsCollection.BeginUpdate(ApiVersion, cancel))
                return;

            if (!await sessionObjectsCollection.BeginUpdate(ApiVersion, cancel))
                return;

            var recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPageJobSession;

            var collectInterval = MonitorServiceSettings.CollectorVbmCollectIntervalSec;
            var collectIntervalTime = collectInterval.ToTimeSpan();
            var collectTimeSw = new Stopwatch();
            while (true)
            {
                // The stopwatch is not running on the first pass, so the change feed always runs
                // once. On later passes, reached only after a full history page, it runs again
                // only when the collect interval has elapsed since the last poll.
                if (!collectTimeSw.IsRunning
                    || collectTimeSw.Elapsed > collectIntervalTime)
                {
                    collectTimeSw.Restart();

                    // V7 entries are available through the '/JobSessions/Changes' endpoint:
                    // 1. We query the '/JobSessions/Changes' endpoint for new records
                    // 2. The 'LastUsn' property of the last collected session is stored as a bookmark, which can be used to continue USN-driven collection in subsequent runs.
                    if (sessionsCollection.LastUsn == null)
                    {
                        // A missing bookmark is set to "latest", so the first change poll starts
                        // from the current position rather than replaying every change. Older
                        // sessions are left to the history walk.
                        await sessionsCollection.UpdatePropertiesAsync(cancel, lastHistoryDate: default, lastHistoryUsn: default, lastUsn: "latest", historyCollected: default, lastHistoryDateUtc: default);
                    }

                    var opResult = await SyncGenericArrayUsnPaged<VbmJobSession>(
                        endpoint, "JobSessions/Changes",
                        recordsPerPage,
                        sessionsCollection,
                        (src) => Task.FromResult((true, VbmJobSession.Parse(ApiVersion, src, repositories))),
                        cancel);

                    if (opResult.Ok)
                    {
                        // Save timestamp on first run to avoid large historical processing.
                        if (sessionsCollection.LastHistoryDate == null)
                        {
                            await sessionsCollection.UpdatePropertiesAsync(cancel, lastHistoryDateUtc: DateTimeOffset.Now);
                        }

                        // Runs after every successful change poll, including repeat polls made
                        // during history paging.
                        await EnsureCollectionStartDate(
                            sessionsCollection, eventManager, hostId, cancel);
                    }
                }

                // History paging starts only once a successful change poll has stored
                // LastHistoryDate. It stops for good once HistoryCollected is set.
                if (!sessionsCollection.HistoryCollected && sessionsCollection.LastHistoryDate != null)
                {
                    var lastHistoryDate = sessionsCollection.LastHistoryDate.Value;

                    // The stored date is sent in round-trip "O" format as the upper bound for
                    // session end times, with the page size as the limit.
                    var queryParams = new Dictionary<string, string>
                    {
                        { "limit", recordsPerPage.ToString() },
                        { "endTimeUpperBound", lastHistoryDate.ToString("O") },
                    };

                    DateTimeOffset? minEndTime = null;

                    var historyResult = (await SyncGenericArray<VbmJobSession>(
                        endpoint, $"JobSessions",
                        sessionsCollection,
                        (src) =>
                        {
                            var session = VbmJobSession.Parse(ApiVersion, src, repositories);
                            // The page's oldest end time becomes the next LastHistoryDate, the upper bound of the next page.
                            minEndTime = Utils.Min(minEndTime, session.EndTime);
                            return Task.FromResult((true, session));
                        },
                        cancel, queryParams)).Item1;

                    if (historyResult.Ok)
                    {
                        // A full page means more sessions may remain. With recordsPerPage 100,
                        // fetching 100 continues the loop with minEndTime as the new bound, while
                        // fetching 40 sets HistoryCollected and ends the loop.
                        var indicateMore = historyResult.TotalFetched >= recordsPerPage;

                        await sessionsCollection.UpdatePropertiesAsync(cancel,
                            historyCollected: !indicateMore ? true : null,
                            lastHistoryDateUtc: minEndTime);

                        if (indicateMore)
                            continue;
                    }
                }

                // Reached after a partial history page, after a failed history fetch, or when no
                // history work is pending.
                break;
            }

            // Updates are ended in reverse of the BeginUpdate order, and this runs on every path
            // that got past the three BeginUpdate calls.
            await sessionObjectsCollection.EndUpdate(cancel);
            await sessionLogItemsCollection.EndUpdate(cancel);
            await sessionsCollection.EndUpdate(cancel);
        }
    }
}
