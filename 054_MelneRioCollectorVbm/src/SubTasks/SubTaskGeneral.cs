/*
 * Synchronizes one task's general inventory from a REST endpoint: licenses, licensed users, jobs,
 * copy jobs, proxy pools, proxies, repositories and job selected items. The constructor builds
 * each collection and links them through dependencies and one parent collection. UpdateImpl logs
 * in, creates one loader with the returned API version and calls its sync methods in a fixed
 * order, feeding the organizations, jobs and pool map it returns into later calls. Organizations
 * and the pool proxies live in ephemeral collections that Collections does not expose.
 */
using Serilog;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Rest;

namespace MelneRio.Collector.Vbm.SubTasks;

internal class SubTaskGeneral : SubTaskBase
{
    /// <summary>
    /// Built with new rather than loaded by task id; jobs and licensed users take it as a
    /// dependency.
    /// </summary>
    private readonly VbmCollectionEphemeral _organizations;
    private readonly VbmCollectionStateful _licenses;
    private readonly VbmCollectionStateful _proxyPools;
    private readonly VbmCollectionStateful _proxies;
    /// <summary>
    /// Named Pool2CollectionProxies and handed to SyncProxyPools next to _proxyPools; it is not
    /// listed in Collections.
    /// </summary>
    private readonly VbmCollectionEphemeral _dummyProxies;
    private readonly VbmCollectionStateful _objectStorageRepositories;
    private readonly VbmCollectionStateful _backupRepositories;
    private readonly VbmCollectionStateful _jobs;
    private readonly VbmCollectionStateful _copyJobs;
    private readonly VbmCollectionStateful _jobSelectedItems;
    private readonly VbmCollectionStateful _licensedUsers;

    public override ICollection<CollectionBase> Collections =>
    [
        _licenses,
        _proxyPools,
        _proxies,
        _objectStorageRepositories,
        _backupRepositories,
        _jobs,
        _copyJobs,
        _jobSelectedItems,
        _licensedUsers
    ];

    public SubTaskGeneral(TaskBase task)
        : base(task, "General")
    {
        _organizations   = new VbmCollectionEphemeral("CollectionOrganizations", VbmOrganization.ClassId, task.Collector.Config, Log);
        _licenses        = VbmCollectionStateful.LoadOrCreateByType("CollectionLicenses", task.Id, VbmLicense.ClassId, task.Collector.Config, Log);
        _proxyPools      = VbmCollectionStateful.LoadOrCreateByType("CollectionProxyPools", task.Id, VbmProxyPool.ClassId, task.Collector.Config, Log);
        _proxies         = VbmCollectionStateful.LoadOrCreateByType("CollectionProxies", task.Id, VbmProxy.ClassId, task.Collector.Config, Log);
        
        _dummyProxies    = new VbmCollectionEphemeral("Pool2CollectionProxies", VbmProxy.ClassId, task.Collector.Config, Log);
        
        _objectStorageRepositories = VbmCollectionStateful.LoadOrCreateByType("CollectionObjectStorageRepositories", task.Id, VbmObjectStorageRepository.ClassId, task.Collector.Config, Log);
        _backupRepositories = VbmCollectionStateful.LoadOrCreateByType("CollectionBackupRepositories", task.Id, VbmBackupRepository.ClassId, task.Collector.Config, Log);
        _jobs               = VbmCollectionStateful.LoadOrCreateByType("CollectionJobs", task.Id, VbmJob.ClassId, task.Collector.Config, Log);
        // Jobs depend on organizations, copy jobs on jobs and licensed users on organizations,
        // while job selected items take jobs as their parent collection.
        _jobs.AddDependency(_organizations);
        _copyJobs           = VbmCollectionStateful.LoadOrCreateByType("CollectionCopyJobs", task.Id, VbmCopyJob.ClassId, task.Collector.Config, Log);
        _copyJobs.AddDependency(_jobs);
        _jobSelectedItems   = VbmCollectionStateful.LoadOrCreateByType("CollectionJobSelectedItem", task.Id, VbmJobSelectedItem.ClassId, task.Collector.Config, Log);
        _jobSelectedItems.SetParentCollection(_jobs);
        _licensedUsers      = VbmCollectionStateful.LoadOrCreateByType("CollectionLicensedUsers", task.Id, VbmLicensedUser.ClassId, task.Collector.Config, Log);
        _licensedUsers.AddDependency(_organizations);
    }

    protected override async Task UpdateImpl(RestClient client, Endpoint endpoint, CancellationToken cancel)
    {
        using var logOp = Log.Operation(Name);

        // The API version returned here is passed to the loader and chooses the repository branch
        // below.
        var apiVersion = await client.LoginAsync(endpoint, Log, cancel);

        var loader = new VbmLoader(client, apiVersion, Log);

        // Synced first because licensed users and jobs take the returned set; the organization
        // subtask passes true where this passes false.
        var organizations = await loader.SyncOrganizations(endpoint, ParentTask.Collector.OrganizationManager, ParentTask.HostId, _organizations, false, cancel);

        await loader.SyncLicense(endpoint, ParentTask.HostId, _licenses, cancel);

        await loader.SyncLicensedUsers(endpoint, organizations, _licensedUsers, cancel);

        var jobs = await loader.SyncJobs(endpoint, organizations, _jobs, cancel);

        await loader.SyncCopyJobs(endpoint, jobs, _copyJobs, cancel);

        // Returns the pool-to-proxy-collection map that SyncProxies needs, so pools must be synced
        // before proxies.
        var poolIdToCollectionProxyMap = await loader.SyncProxyPools(endpoint, _proxyPools, _dummyProxies, cancel);

        await loader.SyncProxies(endpoint, poolIdToCollectionProxyMap, _proxies, cancel);

        // For example, apiVersion 8 syncs both repository kinds in one V8 call, while 7 takes the
        // two-step V7 path.
        if (apiVersion > 7)
        {
            await loader.SyncBackupRepositoriesV8(endpoint, _backupRepositories, _objectStorageRepositories, cancel);
        }
        else
        {
            var objectStorageRepositories = await loader.SyncObjectStorageRepositoriesV7(endpoint, _objectStorageRepositories, cancel);

            // The V7 backup call needs the object storage result, so backup repositories are
            // skipped when that collection is not Ready.
            if (_objectStorageRepositories.State == ECollectionState.Ready)
            {
                await loader.SyncBackupRepositoriesV7(endpoint, objectStorageRepositories, _backupRepositories, cancel);
            }
        }

        // Runs last because it reuses the jobs set from SyncJobs, along with the organization and
        // event managers.
        await loader.SyncJobSelectedItems(endpoint, ParentTask.Collector.OrganizationManager, ParentTask.Collector.EventManager, jobs, ParentTask.HostId, _jobSelectedItems, cancel);
    }
}
