/*
 * Syncs organization groups and job selected items for one host from a REST endpoint into the
 * collection. SyncOrganizations reads the host's organizations from the database. For each
 * organization with a pending group request, it either purges or re-pages its groups, clears the
 * request once handled, and then replays queued group events. SyncJobs collects jobs unless they
 * are disabled, resets job selected-item states, and pages selected items per job. Outdated
 * records are cleaned up only when every job succeeded. Queued job events are then replayed
 * through a handler that refetches selected items for the job named in each payload.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Serilog;
using MelneRio.Collector.Interfaces.IO;
using MelneRio.Collector.Vbm.Common;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Enums;
using SelvoVio;

namespace MelneRio.Collector.Vbm.Rest;

internal partial class VbmLoader(Guid hostId, CollectorParams param, VbmCollection collection, ILogger loggerTracing)
    : VbmLoaderBase(hostId, param, collection, loggerTracing)
{
    private async Task SyncOrganizations()
    {
        // The context stays null until created, so the finally block disposes only a context that
        // exists.
        CollectorDbContext? dbContext = null;
        // Any failure is held here and rethrown after disposal, so queued group events are
        // processed only when the whole loop succeeded.
        Exception? error = null;

        try
        {
            dbContext = new CollectorDbContext(collection.Config, Log);

            IDictionary<Guid, DbOrganization> organizations =
                await organizationManager.GetOrganizations(hostId, dbContext, cancel);

            // Organizations whose state is None are skipped; every other state goes through the
            // switch below.
            IEnumerable<DbOrganization> pendingOrgs = organizations.Values.Where(o =>
                o.GroupSyncState != DbOrganization.SyncState.None);

            foreach (DbOrganization org in pendingOrgs)
            {
                switch (org.GroupSyncState)
                {
                    case DbOrganization.SyncState.Purge:
                        Log.Information("Deleting all groups for organization {organizationId}", org.OrganizationId);
                        // Purge removes every record keyed by the organization ID and then falls
                        // through to clear the request.
                        await collection.DeleteAllRecords(org.OrganizationId, cancel);
                        break;
                    case DbOrganization.SyncState.Sync:
                        Log.Information("Syncing all groups for organization {organizationId}", org.OrganizationId);
                        if (!await SyncOrganizationGroups(org.OrganizationId))
                        {
                            continue;
                        }
                        break;
                }

                // The request stays pending when the group sync was skipped or failed. An exception
                // still leaves it pending.
                await organizationManager.UpdateByOrgId(org.Id, o => { o.GroupSyncState = DbOrganization.SyncState.None; },
                    dbContext, cancel);
            }
        }
        catch (Exception ex)
        {
            error = ex;
        }
        finally
        {
            if (dbContext is not null)
            {
                await dbContext.DisposeAsync();
            }
        }

        if (error is not null)
        {
            // Rethrowing through ExceptionDispatchInfo keeps the original stack trace, and
            // ProcessEvents below is not reached.
            ExceptionDispatchInfo.Capture(error).Throw();
        }

        await ProcessEvents<VbmGroup>(hostId, DbEvent.Object.Group, eventManager, collection, AddOrUpdate,
            cancel);
    }

    private async Task<bool> SyncOrganizationGroups(Guid orgId)
    {
        // A full sync needs a recorded sync state that reports a full cache; otherwise false is
        // returned and the organization stays pending.
        if (!organizationSyncStates.TryGetValue(orgId, out VbmOrganizationSyncState? syncState) ||
            !syncState.HasFullCache())
        {
            Log.Warning("Skipping full data sync for groups in organization {orgId} " +
                        "(hasSyncState: {hasSyncState}, lastType: {lastSyncType}, lastResult: {lastSyncResult})",
                orgId, syncState is not null, syncState?.LastSyncType, syncState?.LastSyncResult
            );

            return false;
        }

        int recordsPerPageOrg = MonitorServiceSettings.CollectorVbmRestRecordsPerPageOrg;
        // Groups are paged with the configured page size and the PreferLocal data source, and each
        // item is parsed with the current API version and tied to orgId.
        SyncResult res = await SyncGenericArrayPaged<VbmGroup>(
            endpoint, $"Organizations/{orgId}/Groups", recordsPerPageOrg, collection,
            src => Task.FromResult((true, VbmGroup.Parse(ApiVersion, src, orgId))), cancel,
            new Dictionary<string, string> { { "dataSource", "PreferLocal" } });

        if (res.Ok)
        {
            // Old records under the organization key are deleted only after a complete pass, so a
            // failed pass keeps the previous groups.
            await collection.DeleteOutdatedRecords(VbmOrganization.CreateKeyUid(orgId), cancel);
        }

        return res.Ok;
    }

    private async Task SyncJobs()
    {
        // jobs is null exactly when Job is in the Disabled set; the Enabled check below is a
        // separate condition.
        IReadOnlyDictionary<Guid, VbmJob>? jobs = collection.Config.Disabled.Contains(EntityType.Job)
            ? null
            : await SyncJobs(hostId, organizationManager, collection, CommandAsync, cancel);

        // Selected items need Job in the Enabled set and IncludeJobsSelectedItems; otherwise the
        // method returns before any selected-item work.
        if (!(collection.Config.Enabled.Contains(EntityType.Job) &&
              collection.Config.IncludeJobsSelectedItems))
        {
            Log.Information("Collection of job selected items is disabled, skipping");
            return;
        }

        if (jobs is null)
        {
            Log.Warning("Jobs are not collected, skipping");
            return;
        }

        // Clears JobSelectedItemSyncState for the host's organizations before syncing selected
        // items.
        await IterateOrganizations(hostId, organizationManager, async dbContext =>
        {
            // Reset organization sync states
            await organizationManager.UpdateByHostId(hostId,
                o => { o.JobSelectedItemSyncState = DbOrganization.SyncState.None; }, dbContext, cancel);
        });

        bool syncOk = true;
        foreach (VbmJob job in jobs.Values)
        {
            // The non-short-circuit &= runs every job even after a failure; for example, results
            // true, false, true leave syncOk false.
            syncOk &= await SyncJobSelectedItems(job);
        }

        if (syncOk)
        {
            // Global cleanup and the property update run only if every job synced, so one failed
            // job keeps all outdated records.
            await collection.DeleteOutdatedRecords(cancel);
            await collection.UpdatePropertiesAsync(cancel, null, null, null, true);
        }

        await ProcessEvents<VbmJobSelectedItem>(hostId, DbEvent.Object.Job, eventManager, collection,
            ProcessJobSelectedItemEvent, cancel);

        // This return ends the method before the local functions below.
        return;

        async Task<bool> SyncJobSelectedItems(VbmJob job)
        {
            SyncResult res = await SyncGenericArrayPaged<VbmJobSelectedItem>(
                endpoint, $"Jobs/{job.Id}/SelectedItems", recordsPerPage,
                collection, src =>
                {
                    // Each selected item is tied to its job through job.Key.
                    var si = VbmJobSelectedItem.Parse(ApiVersion, src, job.Key);
                    return Task.FromResult((true, si));
                }, cancel, null, null, false);

            if (res.Ok)
            {
                await collection.DeleteOutdatedRecords(job.Key.Uid, cancel);
            }

            return res.Ok;
        }

        async Task<VbmJobSelectedItem?> ProcessJobSelectedItemEvent(DbEvent @event)
        {
            // The payload must be a JSON object with a jobId string, or the cast or Guid.Parse
            // throws.
            var payload = (JObject)JToken.Parse(@event.Payload);
            Guid id = Guid.Parse((string)payload["jobId"]!);
            // An ID missing from this run's job list is logged and ignored.
            if (!jobs.TryGetValue(id, out VbmJob? job))
            {
                Log.Warning($"Job {id} not found, skipping");
                return null;
            }

            SyncResult res = await SyncGenericArrayPaged<VbmJobSelectedItem>(
                endpoint, $"Jobs/{id}/SelectedItems", recordsPerPage,
                collection,
                src =>
                {
                    var si = VbmJobSelectedItem.Parse(ApiVersion, src, job.Key);
                    return Task.FromResult((true, si));
                }, cancel, null, null, false);

            if (!res.Ok)
            {
                // Unlike the per-job sync above, a failure here throws rather than returning
                // false.
                throw new Exception($"Failed to sync job selected items (jobId: {id})");
            }

            await collection.DeleteOutdatedRecords(job.Key.Uid, cancel);

            // Returns null on every path, so ProcessEvents receives no item from this handler.
            return null;
        }
    }
}
