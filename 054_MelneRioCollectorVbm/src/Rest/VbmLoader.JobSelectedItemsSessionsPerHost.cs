/*
 * Copies job selected items and job session details from the VBM REST API into local collections
 * for one host. The public selected-item sync reads organizations queued for work and either
 * purges or re-pages the items of each of their jobs. It then resets each organization's queue
 * state to None and processes pending selected-item events. LoadJobSessions parses each raw
 * session and tracks the smallest end time seen. For finished sessions it also pages in processed
 * objects and log items, and a failure in either throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Util;
using Newtonsoft.Json.Linq;
using MelneRio.Enums;

namespace MelneRio.Collector.Vbm.Rest;

internal partial class VbmLoader : VbmLoaderBase
{
    public async Task SyncJobSelectedItems(
        OrganizationManager organizationManager,
        EventManager eventManager,
        CancellationToken cancel)
    {
        await using (var dbContext = new CollectorDbContext(collection.Config, Log))
        {
            var dbOrganizations = (await organizationManager.GetOrganizations(hostId, dbContext, cancel)).Values;

            // Only organizations whose state is not None are handled; a state that is neither
            // Purge nor Sync skips both branches but is still reset below.
            var queuedOrganizations = dbOrganizations.Where(o => o.JobSelectedItemSyncState != DbOrganization.SyncState.None);

            foreach (var dbOrg in queuedOrganizations)
            {
                if (dbOrg.JobSelectedItemSyncState == DbOrganization.SyncState.Purge)
                {
                    Log.Information("Deleting all job selected items for organization {organizationId}", dbOrg.OrganizationId);

                    var jobsWithCurOrg = jobs.Values.Where(j => j.OrganizationId == dbOrg.OrganizationId);

                    foreach (var job in jobsWithCurOrg)
                    {
                        Log.Information("Deleting selected items for job {jobId}", job.Id);
                        // Removes every record stored under this job's key, so the job has no
                        // selected items until a later Sync state re-pages them.
                        await collection.DeleteAllRecords(job.Key.Uid, cancel);
                    }
                }
                else if (dbOrg.JobSelectedItemSyncState == DbOrganization.SyncState.Sync)
                {
                    Log.Information("Syncing all job selected items for organization {organizationId}", dbOrg.OrganizationId);

                    var jobsWithCurOrg = jobs.Values.Where(j => j.OrganizationId == dbOrg.OrganizationId);

                    foreach (var job in jobsWithCurOrg)
                    {
                        Log.Information("Syncing all selected items for organization {jobId}", job.Id);
                        // The bool result is discarded; the organization's state is reset below
                        // whether or not paging succeeded.
                        await SyncJobSelectedItems(job, cancel);
                    }
                }

                // Runs after either branch so the organization is not requeued on the next pass;
                // if a delete or sync throws first, this is skipped and the state stays queued.
                await organizationManager.UpdateByOrgId(dbOrg.Id, o =>
                    {
                        o.JobSelectedItemSyncState = DbOrganization.SyncState.None;
                    },
                    dbContext,
                    cancel
                );
            }
        }

        // Runs after the database context is disposed, once all queued organizations are handled.
        await ProcessEvents(
            hostId,
            DbEvent.Object.JobSelectedItem,
            eventManager,
            collection,
            GetJobSelectedItemEvent,
            cancel
        );
    }

    private async Task<bool> SyncJobSelectedItems(VbmJob job, CancellationToken cancel)
    {
        // The selector always returns true, so every parsed selected item is passed on, unlike log
        // items below.
        var res = await SyncGenericArrayPaged(
            endpoint,
            $"Jobs/{job.Id}/SelectedItems",
            recordsPerPage,
            collection,
            src => Task.FromResult((true, VbmJobSelectedItem.Parse(ApiVersion, src, job))),
            cancel
        );

        // Outdated-record deletion runs only after a successful paging pass, so a failed fetch
        // does not remove this job's existing items.
        if (res.Ok)
        {
            // delete outdated job selected items
            await ((IVbmCollection)collection).DeleteOutdatedRecords(job.Key.Uid, cancel);
        }

        return res.Ok;
    }

    private async Task<bool> SyncJobSessionObjects(VbmJobSession session, CancellationToken cancel)
    {
        // A null JobId counts as missing, and the job may be either a regular job or a copy job.
        var jobExists = session.JobId != null && (jobs.ContainsKey(session.JobId.Value) || copyJobs.ContainsKey(session.JobId.Value));
        if (!jobExists)
        {
            // Below condition can happen if the job session is related to a job that was deleted without
            // deleting the job sessions.
            return false;
        }

        // Returning true keeps the session itself but skips its children until a later load sees
        // it finished.
        if (session.EndTime is null)
        {
            // some of the objects attached to this session might not be synced to VBM
            // DB yet, which would lead to a joint error
            return true;
        }
        var res = await SyncGenericArrayPaged(
                endpoint,
                $"JobSessions/{session.Id}/ProcessedObjects",
                recordsPerPage,
                sessionObjectsCollection,
                rawSessionObject => Task.FromResult((true, VbmJobSessionObject.Parse(ApiVersion, rawSessionObject, session))),
                cancel
        );

        if (!res.Ok)
        {
            throw new Exception($"Failed to process job session processed objects (jobSessionId: {session.Id}");
        }

        res = await SyncGenericArrayPaged(
                endpoint,
                $"JobSessions/{session.Id}/LogItems",
                recordsPerPage,
                sessionLogItemsCollection,
                rawLogItem =>
                {
                    var item = VbmJobSessionLogItem.Parse(ApiVersion, rawLogItem, session);
                    // The flag is true only for Warning and Error items, while processed objects
                    // always pass true.
                    return Task.FromResult((item.Type is VbmJobSessionLogItemType.Warning or VbmJobSessionLogItemType.Error, item));
                },
                cancel
        );

        if (!res.Ok)
        {
            throw new Exception($"Failed to process job session log items (jobSessionId: {session.Id}");
        }

        return true;
    }

    private Task<(bool ok, VbmJobSession item)> SortedSyncJobSessionObjects(
        IReadOnlyDictionary<Guid, VbmBackupRepository> repositories,
        JToken rawSession,
        CancellationToken cancel
    )
    {
        var session = VbmJobSession.Parse(ApiVersion, rawSession, repositories);
        return SortedSyncJobSessionObjects(session, cancel);
    }

    private async Task<(bool ok, VbmJobSession item)> SortedSyncJobSessionObjects(VbmJobSession session, CancellationToken cancel)
    {
        // Pairs the result with the session so the paged loader receives both the flag and the
        // parsed item.
        var ok = await SyncJobSessionObjects(session, cancel);

        return (ok, session);
    }

    public async Task<DateTimeOffset?> LoadJobSessions(
        IReadOnlyDictionary<Guid, VbmBackupRepository> repositories,
        DateTimeOffset? minEndTime,
        CancellationToken cancel)
    {
        await LoadJobSessions<VbmJobSession>(
            repositories,
            rawSession =>
            {
                var session = VbmJobSession.Parse(ApiVersion, rawSession, repositories);
                // The lambda captures minEndTime, so each parsed session can lower it; for example
                // a start of 10:00 and a session ending 09:30 gives 09:30. The argument below was
                // evaluated before any session ran, so the loader sees the original value.
                minEndTime = Utils.Min(minEndTime, session.EndTime);
                return SortedSyncJobSessionObjects(session, cancel);
            },
            minEndTime,
            cancel
        );

        // Returns the minimum after all pages were processed, not the value passed in.
        return minEndTime;
    }
}
