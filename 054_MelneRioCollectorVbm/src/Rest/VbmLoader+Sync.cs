using Newtonsoft.Json.Linq;
using SelvoVio;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Enums;

namespace MelneRio.Collector.Vbm.Rest;

/// <summary>
/// The syncs the sub-tasks call that no file of this version holds: organizations and their sync
/// states, proxies of version 7, job sessions with their objects and log items, and job selected
/// items, written on the same paged requests as the others.
/// </summary>
internal partial class VbmLoader
{
    /// <summary>
    /// Reads all organizations, keeps the host's organization rows in step (OrganizationManager) and
    /// returns them by id; firstSync tells the organization manager that no sync ran before.
    /// </summary>
    public async Task<IReadOnlyDictionary<Guid, VbmOrganization>> SyncOrganizations(Endpoint endpoint,
        OrganizationManager organizationManager, Guid hostId, IVbmCollection collection, bool firstSync, CancellationToken cancel)
    {
        using var logOp = Log.Operation();
        if (!await collection.BeginUpdate(ApiVersion, cancel))
            return new Dictionary<Guid, VbmOrganization>();

        var items = new List<VbmOrganization>();
        var result = await SyncGenericArrayPaged(endpoint, "Organizations", MonitorServiceSettings.CollectorVbmRestRecordsPerPageOrg,
            collection, src =>
            {
                var item = VbmOrganization.Parse(ApiVersion, src);
                items.Add(item);
                return Task.FromResult((true, item));
            }, cancel);

        var organizations = items.ToDictionary(o => o.Id);
        if (result.Ok)
        {
            // Only a complete list may mark organizations missing from it as deleted.
            await using var dbContext = new CollectorDbContext(collection.Config, Log);
            await organizationManager.Sync(hostId, organizations, firstSync, dbContext, Log, cancel);
            await collection.DeleteOutdatedRecords(cancel);
        }
        await collection.EndUpdate(cancel);
        return organizations;
    }

    /// <summary>
    /// The cache state of each organization (version 8), by organization id.
    /// </summary>
    public async Task<IReadOnlyDictionary<Guid, VbmOrganizationSyncState>> SyncOrganizationSyncStates(Endpoint endpoint,
        IVbmCollection collection, CancellationToken cancel)
    {
        using var logOp = Log.Operation();
        if (!await collection.BeginUpdate(ApiVersion, cancel))
            return new Dictionary<Guid, VbmOrganizationSyncState>();

        var items = new List<VbmOrganizationSyncState>();
        var result = await SyncGenericArrayPaged(endpoint, "Organizations/SyncState", MonitorServiceSettings.CollectorVbmRestRecordsPerPageOrg,
            collection, src =>
            {
                var item = VbmOrganizationSyncState.Parse(ApiVersion, src);
                items.Add(item);
                return Task.FromResult((true, item));
            }, cancel);

        if (result.Ok)
            await collection.DeleteOutdatedRecords(cancel);
        await collection.EndUpdate(cancel);
        return items.ToDictionary(s => s.OrganizationId);
    }

    /// <summary>
    /// Version 8 pages the proxies and takes their pools from the pool sync; version 7 reads them in
    /// one answer and has no pools.
    /// </summary>
    public async Task SyncProxies(Endpoint endpoint, IReadOnlyDictionary<Guid, Guid>? proxy2Pool,
        IVbmCollectionStateful collection, CancellationToken cancel)
    {
        if (ApiVersion > 7)
        {
            await SyncProxiesV8(endpoint, proxy2Pool ?? new Dictionary<Guid, Guid>(), collection, cancel);
            return;
        }

        using var logOp = Log.Operation();
        if (!await collection.BeginUpdate(ApiVersion, cancel))
            return;

        var (result, _) = await SyncGenericArray(endpoint, "Proxies", collection,
            src => Task.FromResult((true, VbmProxy.ParseV7(src))), cancel);
        if (result.Ok)
            await collection.DeleteOutdatedRecords(cancel);
        await collection.EndUpdate(cancel);
    }

    public Task SyncJobSessions(Endpoint endpoint, EventManager eventManager, IReadOnlyDictionary<Guid, VbmJob> jobs,
        IReadOnlyDictionary<Guid, VbmCopyJob> copyJobs, IReadOnlyDictionary<Guid, VbmBackupRepository> repositories, Guid hostId,
        IVbmCollectionStateful sessions, IVbmCollectionStateful logItems, IVbmCollectionStateful sessionObjects, CancellationToken cancel)
    {
        if (ApiVersion <= 7)
            return SyncJobSessionsV7(repositories, jobs, copyJobs, endpoint, sessionObjects, cancel, logItems, sessions, eventManager, hostId);

        return SyncJobSessionsV8(endpoint, jobs, copyJobs, repositories, sessions, logItems, sessionObjects, cancel);
    }

    /// <summary>
    /// Pages the sessions that ended after the newest one already stored; a session is kept when its
    /// job (or copy job) is collected, and a finished one brings its processed objects and its
    /// warning and error log items.
    /// </summary>
    private async Task SyncJobSessionsV8(Endpoint endpoint, IReadOnlyDictionary<Guid, VbmJob> jobs,
        IReadOnlyDictionary<Guid, VbmCopyJob> copyJobs, IReadOnlyDictionary<Guid, VbmBackupRepository> repositories,
        IVbmCollectionStateful sessions, IVbmCollectionStateful logItems, IVbmCollectionStateful sessionObjects, CancellationToken cancel)
    {
        using var logOp = Log.Operation();
        if (!await sessions.BeginUpdate(ApiVersion, cancel))
            return;
        if (!await logItems.BeginUpdate(ApiVersion, cancel))
            return;
        if (!await sessionObjects.BeginUpdate(ApiVersion, cancel))
            return;

        var recordsPerPage = MonitorServiceSettings.CollectorVbmRestRecordsPerPageJobSession;
        var query = new Dictionary<string, string>();
        if (sessions.MaxObjectDate is { } newest)
            query["endTimeFrom"] = newest.AddTicks(1).ToString("O");

        await SyncGenericArrayPaged(endpoint, "JobSessions", recordsPerPage, sessions, async src =>
        {
            var session = VbmJobSession.Parse(ApiVersion, src, repositories);
            var jobKnown = session.JobId is { } jobId && (jobs.ContainsKey(jobId) || copyJobs.ContainsKey(jobId));
            if (!jobKnown)
                return (false, session);
            if (session.EndTime is null)
                return (true, session);

            var objects = await SyncGenericArrayPaged(endpoint, $"JobSessions/{session.Id}/ProcessedObjects", recordsPerPage,
                sessionObjects, item => Task.FromResult((true, VbmJobSessionObject.Parse(ApiVersion, item, session))), cancel);
            var items = await SyncGenericArrayPaged(endpoint, $"JobSessions/{session.Id}/LogItems", recordsPerPage, logItems,
                item =>
                {
                    var logItem = VbmJobSessionLogItem.Parse(ApiVersion, item, session);
                    return Task.FromResult((logItem.Type is VbmJobSessionLogItemType.Warning or VbmJobSessionLogItemType.Error, logItem));
                }, cancel);
            return (objects.Ok && items.Ok, session);
        }, cancel, query);

        await sessionObjects.EndUpdate(cancel);
        await logItems.EndUpdate(cancel);
        await sessions.EndUpdate(cancel);
    }

    /// <summary>
    /// The selected items of each job that backs up selected items; an organization whose items are
    /// to be purged or synced again (a change of its type) is handled first, then the queued
    /// selected-item events.
    /// </summary>
    public async Task SyncJobSelectedItems(Endpoint endpoint, OrganizationManager organizationManager, EventManager eventManager,
        IReadOnlyDictionary<Guid, VbmJob> jobs, Guid hostId, IVbmCollectionStateful collection, CancellationToken cancel)
    {
        using var logOp = Log.Operation();
        if (!await collection.BeginUpdate(ApiVersion, cancel))
            return;

        await using (var dbContext = new CollectorDbContext(collection.Config, Log))
        {
            var organizations = await organizationManager.GetOrganizations(hostId, dbContext, cancel);
            foreach (var dbOrg in organizations.Values.Where(o => o.JobSelectedItemSyncState != DbOrganization.SyncState.None))
            {
                if (dbOrg.JobSelectedItemSyncState == DbOrganization.SyncState.Purge)
                {
                    foreach (var job in jobs.Values.Where(j => j.OrganizationId == dbOrg.OrganizationId))
                        await collection.DeleteAllRecords(job.Key.Uid, cancel);
                }

                await organizationManager.UpdateByOrgId(dbOrg.Id, o => o.JobSelectedItemSyncState = DbOrganization.SyncState.None,
                    dbContext, cancel);
            }
        }

        var allOk = true;
        foreach (var job in jobs.Values.Where(j => j.BackupType == VbmJobBackupType.SelectedItems))
        {
            var result = await SyncGenericArrayPaged(endpoint, $"Jobs/{job.Id}/SelectedItems", MonitorServiceSettings.CollectorVbmRestRecordsPerPage,
                collection, src => Task.FromResult((true, VbmJobSelectedItem.Parse(ApiVersion, src, job))), cancel);
            if (result.Ok)
                await collection.DeleteOutdatedRecords(job.Key.Uid, cancel);
            allOk &= result.Ok;
        }

        if (allOk)
            await collection.DeleteOutdatedRecords(cancel);
        await collection.EndUpdate(cancel);
    }
}
