/*
 * Collects job sessions, their log items and their session objects for one task. The constructor
 * turns the configured retention period into an optional span and builds organizations,
 * repositories, jobs and copy jobs as ephemeral inputs. It builds the three session collections as
 * stateful ones, with job sessions depending on repositories, jobs and copy jobs. UpdateImpl logs
 * in, syncs organizations, jobs, copy jobs and backup repositories in that order, then hands their
 * results to one SyncJobSessions call that fills all three session collections.
 */
using Serilog;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Rest;

namespace MelneRio.Collector.Vbm.SubTasks;

internal class SubTaskJobSession : SubTaskBase
{
    private readonly VbmCollectionEphemeral _organizations;
    private readonly VbmCollectionEphemeral _backupRepositories;
    private readonly VbmCollectionEphemeral _objectStorages;
    private readonly VbmCollectionEphemeral _jobs;
    private readonly VbmCollectionEphemeral _copyJobs;
    private readonly VbmCollectionStateful _jobSessions;
    private readonly VbmCollectionStateful _jobSessionLogItems;
    private readonly VbmCollectionStateful _jobSessionObjects;

    public override ICollection<CollectionBase> Collections =>
    [
        _jobSessions,
        _jobSessionLogItems,
        _jobSessionObjects
    ];

    public SubTaskJobSession(TaskBase task)
        : base(task, "JobSession")
    {
        // Zero days leaves the span null; any other value converts directly, so 30 becomes a
        // 30-day span set on job sessions.
        TimeSpan? retentionSpan = null;

        var retentionPeriodDays = task.Collector.Config.RetentionPeriodDays;
 
        if (retentionPeriodDays != 0)
        {
            retentionSpan = TimeSpan.FromDays(retentionPeriodDays);
        }

        _organizations       = new VbmCollectionEphemeral("CollectionOrganizations", VbmOrganization.ClassId, task.Collector.Config, Log);
        _backupRepositories  = new VbmCollectionEphemeral("CollectionBackupRepositories", VbmBackupRepository.ClassId, task.Collector.Config, Log);
        _objectStorages      = new VbmCollectionEphemeral("CollectionObjectStorageRepositories", VbmObjectStorageRepository.ClassId, task.Collector.Config, Log);
        _jobs                = new VbmCollectionEphemeral("CollectionJobs", VbmJob.ClassId, task.Collector.Config, Log);
        _jobs.AddDependency(_organizations);
        _copyJobs            = new VbmCollectionEphemeral("CollectionCopyJobs", VbmCopyJob.ClassId, task.Collector.Config, Log);
        _copyJobs.AddDependency(_jobs);
        _jobSessions         = VbmCollectionStateful.LoadOrCreateByType("CollectionJobSession", task.Id, VbmJobSession.ClassId, task.Collector.Config, Log);
        _jobSessions.RetentionSpan = retentionSpan;
        _jobSessions.AddDependency(_backupRepositories);
        _jobSessions.AddDependency(_jobs);
        _jobSessions.AddDependency(_copyJobs);
        _jobSessionLogItems  = VbmCollectionStateful.LoadOrCreateByType("CollectionJobSessionLogItems", task.Id, VbmJobSessionLogItem.ClassId, task.Collector.Config, Log);
        // TrackRecords is turned off for log items and session objects, while job sessions keep
        // their default.
        _jobSessionLogItems.TrackRecords = false;
        _jobSessionObjects   = VbmCollectionStateful.LoadOrCreateByType("CollectionJobSessionObject", task.Id, VbmJobSessionObject.ClassId, task.Collector.Config, Log);
        _jobSessionObjects.TrackRecords = false;
    }

    protected override async Task UpdateImpl(RestClient client, Endpoint endpoint, CancellationToken cancel)
    {
        using var logOp = Log.Operation(Name);

        var apiVersion = await client.LoginAsync(endpoint, Log, cancel);

        var loader = new VbmLoader(client, apiVersion, Log);

        var organizations = await loader.SyncOrganizations(endpoint, ParentTask.Collector.OrganizationManager, ParentTask.HostId, _organizations, false, cancel);

        var jobs = await loader.SyncJobs(endpoint, organizations, _jobs, cancel);

        // Copy jobs are synced from the jobs result, and SyncJobSessions needs both sets.
        var copyJobs = await loader.SyncCopyJobs(endpoint, jobs, _copyJobs, cancel);

        IReadOnlyDictionary<Guid, VbmBackupRepository> backupRepositories;
        // Above version 7 the V8 call returns the backup repositories and is also given
        // _objectStorages.
        if (apiVersion > 7)
        {
            backupRepositories = await loader.SyncBackupRepositoriesV8(
                endpoint,
                _backupRepositories,
                _objectStorages,
                cancel);
        }
        else
        {
            // On version 7 and below the V7 call gets a new empty object storage map, and
            // _objectStorages goes unused on this path.
            var objectStorageRepositories = new Dictionary<Guid, VbmObjectStorageRepository>();
            backupRepositories = await loader.SyncBackupRepositoriesV7(
                endpoint,
                objectStorageRepositories,
                _backupRepositories,
                cancel);
        }

        // One call fills all three session collections, using the jobs, copy jobs and repositories
        // gathered above together with the event manager and host id.
        await loader.SyncJobSessions(
            endpoint,
            ParentTask.Collector.EventManager,
            jobs,
            copyJobs,
            backupRepositories,
            ParentTask.HostId,
            _jobSessions,
            _jobSessionLogItems,
            _jobSessionObjects,
            cancel);
    }
}
